/*
 * Contract for client CRUD, where paged lists take HelmetClientRequestDto so every list request
 * carries a client type, plus an unpaged list filtered by type.
 */
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Enums;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Helmet.Clients
{
    /// <summary>
    /// Update reuses the create DTO, so both operations accept the same fields.
    /// </summary>
    public interface IHelmetClientAppService : ICrudAppService<HelmetClientDto, Guid, HelmetClientRequestDto, CreateUpdateHelmetClientDto, CreateUpdateHelmetClientDto>
    {
        /// <summary>
        /// 按类型获取全部列表
        /// </summary>
        /// <param name="clientType"></param>
        /// <returns></returns>
        Task<ListResultDto<HelmetClientDto>> GetAllListAsync(HelmetClientType clientType = HelmetClientType.Helmet);
    }
}
