/*
 * Serves clients through the shared CRUD base, but leaves the base's policy names null, so the
 * base's own checks pass. Each override checks its own type-dependent policy first and only then
 * calls the base. Lists are always narrowed to a single client type, and each returned client
 * carries its newest record.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;
using Zalvotia.Ics.Helmet.Enums;
using Zalvotia.Ics.Helmet.Permissions;

namespace Zalvotia.Ics.Helmet.Clients
{
    /// <summary>
    /// Helmets and forklifts. The permissions follow the client's type: for list calls and create
    /// the input's, for get, update and delete the stored client's.
    /// </summary>
    [Route("api/helmet/helmet-client")]
    public class HelmetClientAppService
        : HelmetCrudAppService<HelmetClient, HelmetClientDto, HelmetClientRequestDto, CreateUpdateHelmetClientDto>,
            IHelmetClientAppService
    {
        public HelmetClientAppService(HelmetDbContext dbContext, IPermissionChecker permissionChecker)
            : base(dbContext, permissionChecker)
        {
        }

        public override async Task<HelmetClientDto> GetAsync(Guid id)
        {
            // The entity is loaded first to read its stored type, so an unknown id throws
            // EntityNotFoundException before any permission is checked; base.GetAsync then finds
            // it again among the tracked entities.
            await CheckPolicyAsync((await GetEntityAsync(id)).ClientType, HelmetPermissions.HelmetClient.Default, ForkliftPermissions.HelmetClient.Default);
            return await base.GetAsync(id);
        }

        public override async Task<PagedResultDto<HelmetClientDto>> GetListAsync([FromQuery] HelmetClientRequestDto input)
        {
            // The type comes from the query string, and CreateFilteredQuery filters on the same
            // value, so a caller only sees clients of the type it was checked for.
            await CheckPolicyAsync(input.ClientType, HelmetPermissions.HelmetClient.Default, ForkliftPermissions.HelmetClient.Default);
            return await base.GetListAsync(input);
        }

        public override async Task<HelmetClientDto> CreateAsync([FromBody] CreateUpdateHelmetClientDto input)
        {
            await CheckPolicyAsync(input.ClientType, HelmetPermissions.HelmetClient.Create, ForkliftPermissions.HelmetClient.Create);
            return await base.CreateAsync(input);
        }

        public override async Task<HelmetClientDto> UpdateAsync(Guid id, [FromBody] CreateUpdateHelmetClientDto input)
        {
            await CheckPolicyAsync((await GetEntityAsync(id)).ClientType, HelmetPermissions.HelmetClient.Update, ForkliftPermissions.HelmetClient.Update);
            return await base.UpdateAsync(id, input);
        }

        public override async Task DeleteAsync(Guid id)
        {
            await CheckPolicyAsync((await GetEntityAsync(id)).ClientType, HelmetPermissions.HelmetClient.Delete, ForkliftPermissions.HelmetClient.Delete);
            await base.DeleteAsync(id);
        }

        [HttpGet("all-list")]
        public async Task<ListResultDto<HelmetClientDto>> GetAllListAsync(HelmetClientType clientType = HelmetClientType.Helmet)
        {
            await CheckPolicyAsync(clientType, HelmetPermissions.HelmetClient.Default, ForkliftPermissions.HelmetClient.Default);
            // Omitting clientType gives the helmet list; the result is neither paged nor sorted.
            return await ToListResultAsync(DbContext.HelmetClients.Where(c => c.ClientType == clientType));
        }

        protected override IQueryable<HelmetClient> CreateFilteredQuery(HelmetClientRequestDto input)
        {
            // This narrows the base query, which the base then counts, sorts and pages, so
            // TotalCount covers one type only.
            return base.CreateFilteredQuery(input).Where(c => c.ClientType == input.ClientType);
        }

        protected override HelmetClientDto MapToDto(HelmetClient entity)
        {
            var dto = base.MapToDto(entity);
            // This runs one more query for each client mapped and takes its record with the latest
            // RecordTime, so a page of 10 clients costs 10 such queries.
            dto.LastRecord = Mapper.Map(DbContext.HelmetRecords.Where(r => r.ClientId == entity.Id)
                .OrderByDescending(r => r.RecordTime).FirstOrDefault());
            return dto;
        }

        protected override void MapToEntity(CreateUpdateHelmetClientDto input, HelmetClient entity)
        {
            Mapper.Map(input, entity);
        }

        private Task CheckPolicyAsync(HelmetClientType clientType, string helmetPolicyName, string forkliftPolicyName)
        {
            // Only Forklift selects the forklift policy; Helmet and any other enum value fall back
            // to the helmet policy.
            return CheckPolicyAsync(clientType == HelmetClientType.Forklift ? forkliftPolicyName : helmetPolicyName);
        }
    }
}
