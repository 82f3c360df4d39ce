/*
 * ABP module for the application contracts layer; DependsOn makes the domain shared, DDD contracts
 * and authorization modules load before it.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Helmet
{
    [DependsOn(typeof(HelmetDomainSharedModule),
        typeof(AbpDddApplicationContractsModule),
        typeof(AbpAuthorizationModule))]
    public class HelmetApplicationContractsModule : AbpModule
    {

    }
}
