/*
 * Serves client settings over HTTP through the shared CRUD base. The constructor sets all five
 * policy names, so both reads share the Default policy and each write has its own. It also adds an
 * unpaged list of every setting.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;
using Zalvotia.Ics.Helmet.Permissions;

namespace Zalvotia.Ics.Helmet.Clients;

[Route("api/helmet/helmet-client-setting")]
public class HelmetClientSettingAppService
    : HelmetCrudAppService<HelmetClientSetting, HelmetClientSettingDto, PagedAndSortedResultRequestDto, CreateUpdateHelmetClientSettingDto>,
        IHelmetClientSettingAppService
{
    public HelmetClientSettingAppService(HelmetDbContext dbContext, IPermissionChecker permissionChecker)
        : base(dbContext, permissionChecker)
    {
        GetPolicyName = HelmetPermissions.HelmetClientSetting.Default;
        GetListPolicyName = HelmetPermissions.HelmetClientSetting.Default;
        CreatePolicyName = HelmetPermissions.HelmetClientSetting.Create;
        UpdatePolicyName = HelmetPermissions.HelmetClientSetting.Update;
        DeletePolicyName = HelmetPermissions.HelmetClientSetting.Delete;
    }

    [HttpGet("all-list")]
    public async Task<ListResultDto<HelmetClientSettingDto>> GetAllListAsync()
    {
        await CheckPolicyAsync(GetListPolicyName);
        // With no Where or OrderBy, this returns every setting in whatever order the database
        // gives, with no paging limit, unlike GetListAsync's default of 10.
        return await ToListResultAsync(DbContext.HelmetClientSettings);
    }

    protected override void MapToEntity(CreateUpdateHelmetClientSettingDto input, HelmetClientSetting entity)
    {
        // Copies the input onto the new or loaded entity; the base saves it afterwards.
        Mapper.Map(input, entity);
    }
}
