using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;

namespace Zalvotia.Ics.Helmet
{
    /// <summary>
    /// The back end: the helmet module's app services over HTTP, on a SQLite database whose schema
    /// is created at start when missing.
    /// </summary>
    [DependsOn(typeof(HelmetApplicationContractsModule))]
    public class HelmetHttpApiHostModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var configuration = context.Services.GetConfiguration();
            context.Services.AddDbContext<HelmetDbContext>(options => options.UseSqlite(configuration.GetConnectionString("Default")));
            context.Services.AddControllers();
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            using var scope = context.ServiceProvider.CreateScope();
            scope.ServiceProvider.GetRequiredService<HelmetDbContext>().Database.EnsureCreated();
        }
    }
}
