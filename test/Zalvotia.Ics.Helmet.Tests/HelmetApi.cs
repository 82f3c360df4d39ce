using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;
using Zalvotia.Ics.Helmet.Features;

namespace Zalvotia.Ics.Helmet.Tests;

/// <summary>
/// The back end as the start command runs it, on a database file of its own, with the two
/// module switches set.
/// </summary>
public sealed class HelmetApi(bool helmet = true, bool forklift = true) : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"));
        builder.UseSetting("Features:" + HelmetFeatures.EnableModule, helmet.ToString());
        builder.UseSetting("Features:" + HelmetFeatures.EnableForkliftModule, forklift.ToString());
    }

    /// <summary>Writes rows straight into the database, as the device side does.</summary>
    public async Task InsertAsync(params object[] entities)
    {
        using var scope = Services.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<HelmetDbContext>();
        dbContext.AddRange(entities);
        await dbContext.SaveChangesAsync();
    }

    public static async Task<T> ReadAsync<T>(Task<HttpResponseMessage> request)
    {
        var response = await request;
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<T>();
    }
}
