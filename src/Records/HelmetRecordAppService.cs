/*
 * Read-only access to GPS records over HTTP: a paged list and get-by-id under the helmet record
 * policy, plus a per-client track whose policy depends on the client's type.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;
using Zalvotia.Ics.Helmet.Enums;
using Zalvotia.Ics.Helmet.Permissions;
using Zalvotia.Ics.Helmet.Records.Dtos;

namespace Zalvotia.Ics.Helmet.Records
{
    [Route("api/helmet/helmet-record")]
    public class HelmetRecordAppService
        : HelmetReadOnlyAppService<HelmetRecord, HelmetRecordDto, PagedAndSortedResultRequestDto>,
            IHelmetRecordAppService
    {
        public HelmetRecordAppService(HelmetDbContext dbContext, IPermissionChecker permissionChecker)
            : base(dbContext, permissionChecker)
        {
            // Only reads are served, so only these two policy names are set; GetAllListAsync
            // checks its own policy instead.
            GetPolicyName = HelmetPermissions.HelmetRecord.Default;
            GetListPolicyName = HelmetPermissions.HelmetRecord.Default;
        }

        /// <summary>
        /// The track of one client: its points from StartTime to EndTime, both included, in time order.
        /// </summary>
        [HttpGet("all-list")]
        public async Task<ListResultDto<HelmetLngLatDto>> GetAllListAsync([FromQuery] HelmetRecordRequestDto input)
        {
            // An unknown ClientId gives null here, and the check then falls back to the helmet
            // policy instead of failing with 404.
            var client = await DbContext.HelmetClients.FindAsync(input.ClientId);
            await CheckPolicyAsync(client?.ClientType == HelmetClientType.Forklift
                ? ForkliftPermissions.HelmetRecord.Default
                : HelmetPermissions.HelmetRecord.Default);
            // The query is only composed here; Mapper.Map projects it to HelmetLngLatDto, and
            // ToListAsync runs it as one SQL query.
            var records = DbContext.HelmetRecords
                .Where(r => r.ClientId == input.ClientId && r.RecordTime >= input.StartTime && r.RecordTime <= input.EndTime)
                .OrderBy(r => r.RecordTime);
            return new ListResultDto<HelmetLngLatDto>(await Mapper.Map(records).ToListAsync());
        }
    }
}
