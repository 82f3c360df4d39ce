/*
 * Drives the area and client-setting HTTP endpoints end to end through HelmetApi, each test on a
 * fresh database file so counts and listings start empty. Creates and updates go through
 * ReadAsync, which fails the test on any non-success status before reading the returned DTO, and
 * later steps use the Ids those DTOs carry. The last test starts the host with the helmet module
 * switched off and expects the area listing to be refused.
 */
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using static Zalvotia.Ics.Helmet.Tests.HelmetApi;

namespace Zalvotia.Ics.Helmet.Tests;

public class AreaAndSettingTests
{
    private const string Areas = "api/helmet/helmet-area";
    private const string Settings = "api/helmet/helmet-client-setting";

    [Fact]
    public async Task Areas_are_created_listed_updated_and_deleted()
    {
        using var api = new HelmetApi();
        var client = api.CreateClient();
        // With no area yet the max index comes back as 0.
        Assert.Equal(0, await client.GetFromJsonAsync<int>(Areas + "/max-index-asynx"));
        var gate = await ReadAsync<HelmetAreaDto>(client.PostAsJsonAsync(Areas, new CreateUpdateHelmetAreaDto { Name = "Gate", Index = 5, Order = 2 }));
        var yard = await ReadAsync<HelmetAreaDto>(client.PostAsJsonAsync(Areas, new CreateUpdateHelmetAreaDto { Name = "Yard", Index = 7, Order = 1 }));

        // Sorting by Index descending puts Yard (7) ahead of Gate (5), so the one-item page holds
        // Yard while TotalCount still reports both areas.
        var page = await client.GetFromJsonAsync<PagedResultDto<HelmetAreaDto>>(Areas + "?Sorting=Index desc&MaxResultCount=1");
        Assert.Equal(2, page.TotalCount);
        Assert.Equal("Yard", Assert.Single(page.Items).Name);
        Assert.Equal("Gate", (await client.GetFromJsonAsync<HelmetAreaDto>($"{Areas}/{gate.Id}")).Name);

        var updated = await ReadAsync<HelmetAreaDto>(client.PutAsJsonAsync($"{Areas}/{gate.Id}", new CreateUpdateHelmetAreaDto { Name = "Gate 2", Index = 9, Order = 3 }));
        Assert.Equal("Gate 2", updated.Name);
        Assert.NotNull(updated.LastModificationTime);
        // Gate now has Index 9, above Yard's 7, so the max index follows the update.
        Assert.Equal(9, await client.GetFromJsonAsync<int>(Areas + "/max-index-asynx"));
        var all = await client.GetFromJsonAsync<ListResultDto<HelmetAreaDto>>(Areas + "/all-list");
        // Yard before Gate 2 agrees with ascending Order (1, 3) and with ascending Index (7, 9).
        Assert.Equal(new[] { "Yard", "Gate 2" }, all.Items.Select(a => a.Name));

        (await client.DeleteAsync($"{Areas}/{yard.Id}")).EnsureSuccessStatusCode();
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"{Areas}/{yard.Id}")).StatusCode);
    }

    [Fact]
    public async Task Client_settings_are_created_updated_listed_and_deleted()
    {
        using var api = new HelmetApi();
        var client = api.CreateClient();
        var setting = await ReadAsync<HelmetClientSettingDto>(client.PostAsJsonAsync(Settings, new CreateUpdateHelmetClientSettingDto { Name = "Slow", Interval = 60 }));
        await ReadAsync<HelmetClientSettingDto>(client.PutAsJsonAsync($"{Settings}/{setting.Id}", new CreateUpdateHelmetClientSettingDto { Name = "Fast", Interval = 5 }));

        var all = await client.GetFromJsonAsync<ListResultDto<HelmetClientSettingDto>>(Settings + "/all-list");
        // Single shows the update changed the one row rather than adding another, and 5 is the
        // updated Interval.
        Assert.Equal(5, Assert.Single(all.Items).Interval);

        (await client.DeleteAsync($"{Settings}/{setting.Id}")).EnsureSuccessStatusCode();
        Assert.Empty((await client.GetFromJsonAsync<ListResultDto<HelmetClientSettingDto>>(Settings + "/all-list")).Items);
    }

    [Fact]
    public async Task Area_calls_are_forbidden_while_the_helmet_module_is_off()
    {
        // helmet: false writes "False" to the feature setting, which does not equal "true", so the
        // module counts as off.
        using var api = new HelmetApi(helmet: false);
        Assert.Equal(HttpStatusCode.Forbidden, (await api.CreateClient().GetAsync(Areas + "/all-list")).StatusCode);
    }
}
