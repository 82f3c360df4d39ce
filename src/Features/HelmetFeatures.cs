/*
 * Holds the feature name constants used by the feature and permission providers.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Helmet.Features {
    public class HelmetFeatures {
        public const string GroupName = "Ics.Helmet";

        public const string EnableModule = "Ics.Helmet.EnableModule";
        /// <summary>
        /// Built from GroupName, giving the same prefix that EnableModule spells out in full.
        /// </summary>
        public const string EnableForkliftModule = GroupName + ".EnableForkliftModule";


        /// <summary>
        /// Collects every public constant by reflection, so GroupName is returned along with the
        /// feature names.
        /// </summary>
        public static string[] GetAll() {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(HelmetFeatures));
        }
    }
}
