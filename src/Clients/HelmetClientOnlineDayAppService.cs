/*
 * Lists the per-client day entries through the shared read base. Both optional filters narrow the
 * paged list, and an extra endpoint returns every day of one client.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;

namespace Zalvotia.Ics.Helmet.Clients;

/// <summary>
/// No permission is defined for online days, so none is checked.
/// </summary>
[Route("api/helmet/helmet-client-online-day")]
public class HelmetClientOnlineDayAppService
    : HelmetReadOnlyAppService<HelmetClientOnlineDay, HelmetClientOnlineDayDto, HelmetClientOnlineDayGetListInput>,
        IHelmetClientOnlineDayAppService
{
    public HelmetClientOnlineDayAppService(HelmetDbContext dbContext, IPermissionChecker permissionChecker)
        : base(dbContext, permissionChecker)
    {
    }

    [HttpGet("all-list")]
    public async Task<ListResultDto<HelmetClientOnlineDayDto>> GetAllListAsync(Guid clientId)
    {
        // The result is unpaged and ordered by Day ascending; an unknown clientId gives an empty
        // list rather than a 404.
        return await ToListResultAsync(DbContext.HelmetClientOnlineDays.Where(d => d.ClientId == clientId).OrderBy(d => d.Day));
    }

    protected override IQueryable<HelmetClientOnlineDay> CreateFilteredQuery(HelmetClientOnlineDayGetListInput input)
    {
        var query = base.CreateFilteredQuery(input);
        // A missing filter adds no condition, so when neither is given the page spans every client
        // and every day.
        if (input.ClientId.HasValue)
        {
            query = query.Where(d => d.ClientId == input.ClientId);
        }
        if (input.Day.HasValue)
        {
            query = query.Where(d => d.Day == input.Day);
        }
        return query;
    }
}
