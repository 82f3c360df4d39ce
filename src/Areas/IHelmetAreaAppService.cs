/*
 * Contract for area CRUD through ABP's ICrudAppService, where one DTO serves both create and
 * update, plus a maximum-index lookup and an unpaged list of all areas.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Helmet.Areas
{
    public interface IHelmetAreaAppService: ICrudAppService<HelmetAreaDto,Guid,PagedAndSortedResultRequestDto,CreateUpdateHelmetAreaDto,CreateUpdateHelmetAreaDto>
    {
        Task<int> GetMaxIndexAsynx();
        Task<ListResultDto<HelmetAreaDto>> GetAllListAsync();

    }
}
