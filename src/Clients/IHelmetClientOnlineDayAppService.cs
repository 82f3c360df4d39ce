/*
 * Read-only contract for client Day records, with single get and paged list from ABP, plus an
 * unpaged list for one client.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Helmet.Clients;

public interface IHelmetClientOnlineDayAppService:
    IReadOnlyAppService<HelmetClientOnlineDayDto,Guid,HelmetClientOnlineDayGetListInput>
{
    Task<ListResultDto<HelmetClientOnlineDayDto>> GetAllListAsync(Guid clientId);
}
