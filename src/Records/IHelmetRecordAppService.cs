/*
 * Read-only contract for position records, with paged access from ABP plus a full list of
 * timestamped points for a client and time range.
 */
using Zalvotia.Ics.Helmet.Records.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Helmet.Records
{
    public interface IHelmetRecordAppService: IReadOnlyAppService<HelmetRecordDto,Guid,PagedAndSortedResultRequestDto>
    {
        Task<ListResultDto<HelmetLngLatDto>> GetAllListAsync(HelmetRecordRequestDto input);
    }
}
