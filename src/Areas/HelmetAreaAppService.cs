/*
 * Serves areas over HTTP through the shared CRUD base, with one policy for both reads and a
 * separate policy for each of create, update and delete. It adds two calls the base lacks: an
 * unpaged list of every area and a lookup of the highest Index.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;
using Zalvotia.Ics.Helmet.Permissions;

namespace Zalvotia.Ics.Helmet.Areas
{
    [Route("api/helmet/helmet-area")]
    public class HelmetAreaAppService
        : HelmetCrudAppService<HelmetArea, HelmetAreaDto, PagedAndSortedResultRequestDto, CreateUpdateHelmetAreaDto>,
            IHelmetAreaAppService
    {
        public HelmetAreaAppService(HelmetDbContext dbContext, IPermissionChecker permissionChecker)
            : base(dbContext, permissionChecker)
        {
            GetPolicyName = HelmetPermissions.HelmetArea.Default;
            GetListPolicyName = HelmetPermissions.HelmetArea.Default;
            CreatePolicyName = HelmetPermissions.HelmetArea.Create;
            UpdatePolicyName = HelmetPermissions.HelmetArea.Update;
            DeletePolicyName = HelmetPermissions.HelmetArea.Delete;
        }

        [HttpGet("max-index-asynx")]
        public async Task<int> GetMaxIndexAsynx()
        {
            await CheckPolicyAsync(GetPolicyName);
            // The cast to int? makes MaxAsync return null instead of throwing on an empty table,
            // so no areas gives 0, and areas with Index 3 and 7 give 7.
            return await DbContext.HelmetAreas.MaxAsync(a => (int?)a.Index) ?? 0;
        }

        [HttpGet("all-list")]
        public async Task<ListResultDto<HelmetAreaDto>> GetAllListAsync()
        {
            await CheckPolicyAsync(GetListPolicyName);
            // Unlike GetListAsync, this ignores paging and Sorting and returns every area ordered
            // by Order.
            return await ToListResultAsync(DbContext.HelmetAreas.OrderBy(a => a.Order));
        }

        protected override void MapToEntity(CreateUpdateHelmetAreaDto input, HelmetArea entity)
        {
            Mapper.Map(input, entity);
        }
    }
}
