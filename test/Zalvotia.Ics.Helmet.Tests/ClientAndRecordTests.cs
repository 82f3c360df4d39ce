/*
 * Checks the client, record and online-day endpoints over HTTP against a fresh HelmetApi host per
 * test. Records and online days are the device side's data, so they are written straight into the
 * database with InsertAsync, while clients are created through the API unless the forklift switch
 * blocks it. Times are minute offsets from the fixed base T, so each assertion can name an exact
 * expected time or point.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Enums;
using Zalvotia.Ics.Helmet.Records;
using Zalvotia.Ics.Helmet.Records.Dtos;
using static Zalvotia.Ics.Helmet.Tests.HelmetApi;

namespace Zalvotia.Ics.Helmet.Tests;

public class ClientAndRecordTests
{
    private const string Clients = "api/helmet/helmet-client";
    private static readonly DateTime T = new(2026, 5, 1, 10, 0, 0);

    [Fact]
    public async Task Clients_are_listed_by_type_with_their_latest_record()
    {
        using var api = new HelmetApi();
        var client = api.CreateClient();
        var helmet = await ReadAsync<HelmetClientDto>(client.PostAsJsonAsync(Clients, new CreateUpdateHelmetClientDto { Code = "H1" }));
        // Without a ClientType query the listing below returns only H1, so F1 stays out of the
        // unfiltered list.
        var forklift = await ReadAsync<HelmetClientDto>(client.PostAsJsonAsync(Clients, new CreateUpdateHelmetClientDto { Code = "F1", ClientType = HelmetClientType.Forklift }));
        // The later record is inserted first, so LastRecord has to be chosen by RecordTime rather
        // than by insertion order.
        await api.InsertAsync(new HelmetRecord { ClientId = helmet.Id, RecordTime = T.AddMinutes(5) }, new HelmetRecord { ClientId = helmet.Id, RecordTime = T });

        var helmets = await client.GetFromJsonAsync<PagedResultDto<HelmetClientDto>>(Clients);
        Assert.Equal(T.AddMinutes(5), Assert.Single(helmets.Items).LastRecord.RecordTime);
        var forklifts = await client.GetFromJsonAsync<PagedResultDto<HelmetClientDto>>(Clients + "?ClientType=Forklift");
        Assert.Null(Assert.Single(forklifts.Items).LastRecord);
        Assert.Equal("H1", Assert.Single((await client.GetFromJsonAsync<ListResultDto<HelmetClientDto>>(Clients + "/all-list")).Items).Code);
        Assert.Equal(forklift.Id, Assert.Single((await client.GetFromJsonAsync<ListResultDto<HelmetClientDto>>(Clients + "/all-list?clientType=Forklift")).Items).Id);
    }

    [Fact]
    public async Task Forklift_calls_are_forbidden_while_the_forklift_module_is_off()
    {
        using var api = new HelmetApi(forklift: false);
        var client = api.CreateClient();
        // The forklift client is inserted directly, because creating one through the API is
        // refused below.
        var forklift = new HelmetClient { ClientType = HelmetClientType.Forklift };
        await api.InsertAsync(forklift);

        // Reading the forklift client, creating one and listing its records all give 403, yet a
        // helmet client can still be created afterwards, so only forklift calls are blocked.
        Assert.Equal(HttpStatusCode.Forbidden, (await client.GetAsync($"{Clients}/{forklift.Id}")).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.PostAsJsonAsync(Clients, new CreateUpdateHelmetClientDto { ClientType = HelmetClientType.Forklift })).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.GetAsync($"api/helmet/helmet-record/all-list?ClientId={forklift.Id}")).StatusCode);
        (await client.PostAsJsonAsync(Clients, new CreateUpdateHelmetClientDto { Code = "H1" })).EnsureSuccessStatusCode();
    }

    [Fact]
    public async Task Online_days_are_filtered_by_client_and_day()
    {
        using var api = new HelmetApi();
        var client = api.CreateClient();
        Guid a = Guid.NewGuid(), b = Guid.NewGuid();
        // Client a has Day 20260502 and 20260501, inserted in that order, and b shares 20260501,
        // so filtering by a or by that Day each matches two rows.
        await api.InsertAsync(new HelmetClientOnlineDay { ClientId = a, Day = 20260502 }, new HelmetClientOnlineDay { ClientId = a, Day = 20260501 },
            new HelmetClientOnlineDay { ClientId = b, Day = 20260501 });
        const string days = "api/helmet/helmet-client-online-day";

        Assert.Equal(2, (await client.GetFromJsonAsync<PagedResultDto<HelmetClientOnlineDayDto>>($"{days}?ClientId={a}")).TotalCount);
        Assert.Equal(2, (await client.GetFromJsonAsync<PagedResultDto<HelmetClientOnlineDayDto>>($"{days}?Day=20260501")).TotalCount);
        var all = await client.GetFromJsonAsync<ListResultDto<HelmetClientOnlineDayDto>>($"{days}/all-list?clientId={a}");
        // The all-list returns a's days in ascending Day order, the reverse of their insertion.
        Assert.Equal(new[] { 20260501, 20260502 }, all.Items.Select(d => d.Day));
    }

    [Fact]
    public async Task Track_holds_the_clients_points_inside_the_window_in_time_order()
    {
        using var api = new HelmetApi();
        var client = api.CreateClient();
        var id = Guid.NewGuid();
        // Points at minutes 10, 0, 7, 15 and 5, out of time order, each with Lng equal to its
        // minute so the result reads back as minutes.
        await api.InsertAsync(new[] { 10, 0, 7, 15, 5 }.Select(m => new HelmetRecord { ClientId = id, RecordTime = T.AddMinutes(m), Lng = m }).ToArray());
        await api.InsertAsync(new HelmetRecord { ClientId = Guid.NewGuid(), RecordTime = T.AddMinutes(7) });

        // The window runs from T+5 to T+10; the expected 5, 7, 10 shows both ends are included, 0
        // and 15 are dropped, the other client's point at 7 is left out, and points come back in
        // time order.
        var track = await client.GetFromJsonAsync<ListResultDto<HelmetLngLatDto>>(
            $"api/helmet/helmet-record/all-list?ClientId={id}&StartTime={T.AddMinutes(5):s}&EndTime={T.AddMinutes(10):s}");
        Assert.Equal(new double[] { 5, 7, 10 }, track.Items.Select(p => p.Lng));
    }
}
