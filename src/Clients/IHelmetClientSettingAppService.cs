/*
 * Contract for client setting CRUD, with generic paging and one DTO for both create and update,
 * plus an unpaged list of all settings.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Helmet.Clients;

public interface IHelmetClientSettingAppService:
    ICrudAppService<HelmetClientSettingDto,Guid,PagedAndSortedResultRequestDto,
        CreateUpdateHelmetClientSettingDto,CreateUpdateHelmetClientSettingDto>
{
    Task<ListResultDto<HelmetClientSettingDto>> GetAllListAsync();

}
