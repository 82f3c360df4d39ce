/*
 * Permission name constants for the forklift group, nested by resource so each name reads as
 * group, then resource, then action.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Helmet.Permissions;

public class ForkliftPermissions
{
    public const string GroupName = "Ics.Forklift";

    /// <summary>
    /// Returns every public constant value, including GroupName and those in the nested classes.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(ForkliftPermissions));
    }

    public class Home
    {
        public const string Default = GroupName + ".Home";
    }
    
    public class HelmetRecord
    {
        public const string Default = GroupName + ".HelmetRecord";
    }
    
    public class HelmetClient
    {
        public const string Default = GroupName + ".HelmetClient";
        public const string Update = Default + ".Update";
        /// <summary>
        /// Example: this becomes Ics.Forklift.HelmetClient.Create.
        /// </summary>
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }
}
