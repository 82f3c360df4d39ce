/*
 * Registers the Helmet feature group with two toggle features, the main module and the forklift
 * module, each off by default; the two permission providers gate their permission groups on these
 * flags.
 */
using Zalvotia.Ics.Helmet.Localization;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Zalvotia.Ics.Helmet.Features
{
    public class HelmetFeatureDefinitionProvider : FeatureDefinitionProvider
    {
        public override void Define(IFeatureDefinitionContext context)
        {
            var featureGroup = context.AddGroup(HelmetFeatures.GroupName, L("Helmet"));
            
            // The default is the string form of false because ToggleStringValueType holds values
            // as strings; clients can see the value and the host can set it.
            featureGroup.AddFeature(HelmetFeatures.EnableModule,false.ToString(),L("Feature:EnableModule"), L("Feature:EnableModuleDescription"),new ToggleStringValueType(),isVisibleToClients: true,isAvailableToHost: true);
            featureGroup.AddFeature(HelmetFeatures.EnableForkliftModule,false.ToString(),L("Feature:EnableForkliftModule"), L("Feature:EnableForkliftModuleDescription"),new ToggleStringValueType(),isVisibleToClients: true,isAvailableToHost: true);
        }

        /// <summary>
        /// Builds localized display text from keys in HelmetResource.
        /// </summary>
        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<HelmetResource>(name);
        }
    }
}
