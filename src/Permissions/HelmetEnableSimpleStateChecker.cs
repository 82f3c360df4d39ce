/*
 * Enables a permission only while a named feature is on for the current context. The feature
 * checker is resolved on each call from the context's service provider, so one instance can be
 * shared across many permissions.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.Helmet.Permissions
{
    public class HelmetEnableSimpleStateChecker : ISimpleStateChecker<PermissionDefinition>
    {
        private string _featureName;

        public HelmetEnableSimpleStateChecker(string featureName)
        {
            _featureName = featureName;
        }

        public async Task<bool> IsEnabledAsync(SimpleStateCheckerContext<PermissionDefinition> context)
        {
            var featureChecker = context.ServiceProvider.GetRequiredService<IFeatureChecker>();
            return await featureChecker.IsEnabledAsync(_featureName);
        }
    }
}
