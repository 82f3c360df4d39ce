using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Helmet
{
    /// <summary>
    /// Shared domain layer of the helmet module: the enums and the localization resource.
    /// </summary>
    public class HelmetDomainSharedModule : AbpModule
    {

    }
}
