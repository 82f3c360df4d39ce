/*
 * Holds the generic read base and the CRUD base that the helmet app services derive from, all
 * working over one HelmetDbContext. Each public action checks its policy first, then loads, maps
 * and saves through the protected hooks CreateFilteredQuery, MapToDto and MapToEntity, which
 * subclasses override. A missing entity surfaces as EntityNotFoundException and a refused policy
 * as AbpAuthorizationException, which Program turns into 404 and 403.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;

namespace Zalvotia.Ics.Helmet
{
    /// <summary>
    /// The steps that the helmet app services share: get by id, paged and sorted list, and the
    /// permission check. The services carry their own routes, standing in for ABP's auto API
    /// controllers; a policy left null is not checked.
    /// </summary>
    [Controller]
    [RemoteService(Name = HelmetRemoteServiceConsts.RemoteServiceName)]
    [Area(HelmetRemoteServiceConsts.ModuleName)]
    public abstract class HelmetReadOnlyAppService<TEntity, TEntityDto, TGetListInput>
        where TEntity : Entity<Guid>
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        protected HelmetDbContext DbContext { get; }
        protected IPermissionChecker PermissionChecker { get; }
        protected HelmetMapper Mapper { get; } = new();
        protected string GetPolicyName { get; set; }
        protected string GetListPolicyName { get; set; }

        protected HelmetReadOnlyAppService(HelmetDbContext dbContext, IPermissionChecker permissionChecker)
        {
            DbContext = dbContext;
            PermissionChecker = permissionChecker;
        }

        [HttpGet("{id}")]
        public virtual async Task<TEntityDto> GetAsync(Guid id)
        {
            await CheckPolicyAsync(GetPolicyName);
            // The policy is checked before the lookup, so a caller without permission gets 403
            // even for an unknown id, not 404.
            return MapToDto(await GetEntityAsync(id));
        }

        [HttpGet]
        public virtual async Task<PagedResultDto<TEntityDto>> GetListAsync([FromQuery] TGetListInput input)
        {
            await CheckPolicyAsync(GetListPolicyName);
            var query = CreateFilteredQuery(input);
            // The count is taken before paging, so TotalCount is the full filtered size: 25
            // matches with SkipCount 20 and MaxResultCount 10 give TotalCount 25 and 5 items.
            var totalCount = await query.CountAsync();
            // Sorting is a Dynamic LINQ string such as "Name desc"; without it the rows are
            // ordered by Id, which keeps Skip and Take pages stable.
            query = query.OrderBy(input.Sorting ?? nameof(Entity<Guid>.Id)).Skip(input.SkipCount).Take(input.MaxResultCount);
            return new PagedResultDto<TEntityDto>(totalCount, (await ToListResultAsync(query)).Items);
        }

        protected virtual IQueryable<TEntity> CreateFilteredQuery(TGetListInput input)
        {
            return DbContext.Set<TEntity>();
        }

        protected async Task<TEntity> GetEntityAsync(Guid id)
        {
            // FindAsync looks among the tracked entities before querying, and the entity it
            // returns is tracked, so changes made to it are written by a later SaveChangesAsync.
            return await DbContext.Set<TEntity>().FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
        }

        protected async Task<ListResultDto<TEntityDto>> ToListResultAsync(IQueryable<TEntity> query)
        {
            // The query runs in the database and the mapping happens in memory afterwards, so a
            // MapToDto override may query again for each item.
            return new ListResultDto<TEntityDto>((await query.ToListAsync()).Select(MapToDto).ToList());
        }

        protected virtual TEntityDto MapToDto(TEntity entity)
        {
            return Mapper.Map<TEntityDto>(entity);
        }

        protected async Task CheckPolicyAsync(string policyName)
        {
            // A null policy and a granted one both return without throwing; the exception message
            // names the refused policy.
            if (policyName != null && !await PermissionChecker.IsGrantedAsync(policyName))
            {
                throw new AbpAuthorizationException("Authorization failed! Given policy has not granted: " + policyName);
            }
        }
    }

    /// <summary>
    /// Adds create, update and delete to the shared read steps.
    /// </summary>
    public abstract class HelmetCrudAppService<TEntity, TEntityDto, TGetListInput, TCreateUpdateInput>
        : HelmetReadOnlyAppService<TEntity, TEntityDto, TGetListInput>
        where TEntity : Entity<Guid>, new()
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        protected string CreatePolicyName { get; set; }
        protected string UpdatePolicyName { get; set; }
        protected string DeletePolicyName { get; set; }

        protected HelmetCrudAppService(HelmetDbContext dbContext, IPermissionChecker permissionChecker)
            : base(dbContext, permissionChecker)
        {
        }

        [HttpPost]
        public virtual async Task<TEntityDto> CreateAsync([FromBody] TCreateUpdateInput input)
        {
            await CheckPolicyAsync(CreatePolicyName);
            // EF Core fills the empty Guid key when the entity is added, so the DTO returned below
            // carries the new id.
            var entity = new TEntity();
            MapToEntity(input, entity);
            DbContext.Add(entity);
            // This save also stamps CreationTime on audited entities before the insert.
            await DbContext.SaveChangesAsync();
            return MapToDto(entity);
        }

        [HttpPut("{id}")]
        public virtual async Task<TEntityDto> UpdateAsync(Guid id, [FromBody] TCreateUpdateInput input)
        {
            await CheckPolicyAsync(UpdatePolicyName);
            var entity = await GetEntityAsync(id);
            // The entity is tracked, so mapping onto it is enough for SaveChangesAsync to write
            // the changed columns and stamp LastModificationTime.
            MapToEntity(input, entity);
            await DbContext.SaveChangesAsync();
            return MapToDto(entity);
        }

        [HttpDelete("{id}")]
        public virtual async Task DeleteAsync(Guid id)
        {
            await CheckPolicyAsync(DeletePolicyName);
            // An unknown id throws from GetEntityAsync before Remove, and nothing is saved.
            DbContext.Remove(await GetEntityAsync(id));
            await DbContext.SaveChangesAsync();
        }

        /// <summary>
        /// Each subclass copies the input onto the new or loaded entity here.
        /// </summary>
        protected abstract void MapToEntity(TCreateUpdateInput input, TEntity entity);
    }
}
