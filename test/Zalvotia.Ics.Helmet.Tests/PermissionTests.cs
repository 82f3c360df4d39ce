/*
 * Boots the application contracts module on its own, without the web host, with an in-memory
 * configuration that sets the two module switches, and checks permissions through the resulting
 * permission checker. Each StartAsync call builds a separate application, so one test can compare
 * switches on and off.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Xunit;
using Zalvotia.Ics.Helmet.Features;
using Zalvotia.Ics.Helmet.Permissions;

namespace Zalvotia.Ics.Helmet.Tests;

public class PermissionTests
{
    private static async Task<IPermissionChecker> StartAsync(bool helmet, bool forklift)
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["Abp:Telemetry:IsEnabled"] = "false",
            ["Features:" + HelmetFeatures.EnableModule] = helmet.ToString(),
            ["Features:" + HelmetFeatures.EnableForkliftModule] = forklift.ToString()
        }).Build();
        // ReplaceConfiguration makes the modules read these in-memory settings, which is how the
        // switches reach the feature checker.
        var application = await AbpApplicationFactory.CreateAsync<HelmetApplicationContractsModule>(
            options => options.Services.ReplaceConfiguration(configuration));
        await application.InitializeAsync();
        return application.ServiceProvider.GetRequiredService<IPermissionChecker>();
    }

    [Theory]
    [InlineData(HelmetPermissions.HelmetArea.Default, HelmetPermissions.HelmetArea.Create, true, false)]
    [InlineData(ForkliftPermissions.HelmetClient.Default, ForkliftPermissions.HelmetClient.Delete, false, true)]
    public async Task Permission_is_granted_only_while_its_feature_is_on(string permission, string child, bool helmet, bool forklift)
    {
        var on = await StartAsync(helmet, forklift);
        Assert.True(await on.IsGrantedAsync(permission));
        Assert.True(await on.IsGrantedAsync(child));
        // A name that no permission defines is not granted, even with its module on.
        Assert.False(await on.IsGrantedAsync("Ics.Helmet.Undefined"));

        // Inverting both switches turns off the feature this permission depends on.
        var off = await StartAsync(!helmet, !forklift);
        Assert.False(await off.IsGrantedAsync(permission));
        Assert.False(await off.IsGrantedAsync(child));
    }

    [Fact]
    public async Task Every_listed_permission_is_defined()
    {
        var checker = await StartAsync(true, true);
        var names = HelmetPermissions.GetAll().Concat(ForkliftPermissions.GetAll())
            .Except(new[] { HelmetPermissions.GroupName, ForkliftPermissions.GroupName });
        foreach (var name in names)
        {
            // The name is passed as the failure message so a failing run shows which permission
            // was not granted.
            Assert.True(await checker.IsGrantedAsync(name), name);
        }
    }
}
