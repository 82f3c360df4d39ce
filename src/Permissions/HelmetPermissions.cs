/*
 * Permission name constants for the Helmet group. Each nested class has one resource with a
 * Default name and, where the resource can be edited, Create, Update and Delete names built from
 * it.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Helmet.Permissions;

public class HelmetPermissions
{
    public const string GroupName = "Ics.Helmet";

    /// <summary>
    /// Reflection gathers every public constant, including GroupName and all the nested ones.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(HelmetPermissions));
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
        /// <summary>
        /// Example: this becomes Ics.Helmet.HelmetClient.Update.
        /// </summary>
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }
    public class HelmetArea
    {
        public const string Default = GroupName + ".HelmetArea";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }
    
    /// <summary>
    /// Like Home and HelmetRecord, this class has only a Default name, with no Create, Update or
    /// Delete names.
    /// </summary>
    public class HelmetAlarmRecord
    {
        public const string Default = GroupName + ".HelmetAlarmRecord";
    }
    public class HelmetClientSetting
    {
        public const string Default = GroupName + ".HelmetClientSetting";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }
}
