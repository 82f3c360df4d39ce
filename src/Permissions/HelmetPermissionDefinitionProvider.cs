/*
 * Defines the Helmet permission group and ties all of it to the main module feature. Define adds
 * home, record and alarm record permissions, plus client, area and client setting permissions that
 * each carry create, update and delete children. PostDefine then adds one shared state checker to
 * every permission in the group, so turning EnableModule off disables all of them.
 */
using Zalvotia.Ics.Helmet.Features;
using Zalvotia.Ics.Helmet.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.Helmet.Permissions
{
    public class HelmetPermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public override void PostDefine(IPermissionDefinitionContext context)
        {
            // ABP runs PostDefine after every provider's Define, so the group added in Define
            // exists by now.
            var group = context.GetGroup(HelmetPermissions.GroupName);
            var stateChecker = new HelmetEnableSimpleStateChecker(HelmetFeatures.EnableModule);
            // GetPermissionsWithChildren flattens the tree, so child create, update and delete
            // permissions get the checker as well as their parents.
            foreach (var item in group.GetPermissionsWithChildren())
            {
                item.StateCheckers.Add(stateChecker);
            }
        }

        public override void Define(IPermissionDefinitionContext context)
        {
            var helmetGroup = context.AddGroup(HelmetPermissions.GroupName, L("Permission:Helmet"));
            helmetGroup.AddPermission(HelmetPermissions.Home.Default, L("Permission:Home"));
            helmetGroup.AddPermission(HelmetPermissions.HelmetRecord.Default, L("Permission:HelmetRecord"));
            helmetGroup.AddPermission(HelmetPermissions.HelmetAlarmRecord.Default, L("Permission:HelmetAlarmRecord"));
            // AddPermission returns the definition so the child permissions can be attached
            // beneath it.
            var helmetClient = helmetGroup.AddPermission(HelmetPermissions.HelmetClient.Default, L("Permission:HelmetClient"));
            helmetClient.AddChild(HelmetPermissions.HelmetClient.Create, L("Permission:Create"));
            helmetClient.AddChild(HelmetPermissions.HelmetClient.Update, L("Permission:Update"));
            helmetClient.AddChild(HelmetPermissions.HelmetClient.Delete, L("Permission:Delete"));
            var helmetArea = helmetGroup.AddPermission(HelmetPermissions.HelmetArea.Default, L("Permission:HelmetArea"));
            helmetArea.AddChild(HelmetPermissions.HelmetArea.Create, L("Permission:Create"));
            helmetArea.AddChild(HelmetPermissions.HelmetArea.Update, L("Permission:Update"));
            helmetArea.AddChild(HelmetPermissions.HelmetArea.Delete, L("Permission:Delete"));
            var helmetClientSetting = helmetGroup.AddPermission(HelmetPermissions.HelmetClientSetting.Default, L("Permission:HelmetClientSetting"));
            helmetClientSetting.AddChild(HelmetPermissions.HelmetClientSetting.Create, L("Permission:Create"));
            helmetClientSetting.AddChild(HelmetPermissions.HelmetClientSetting.Update, L("Permission:Update"));
            helmetClientSetting.AddChild(HelmetPermissions.HelmetClientSetting.Delete, L("Permission:Delete"));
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
