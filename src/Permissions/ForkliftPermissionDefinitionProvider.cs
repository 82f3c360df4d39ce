/*
 * Defines the forklift permission group, then gates each of its permissions on the forklift
 * feature flag. Define adds home, history replay and client permissions, with create, update and
 * delete under client. PostDefine then attaches one shared state checker to every permission,
 * children included, so the whole group follows EnableForkliftModule.
 */
using Zalvotia.Ics.Helmet.Features;
using Zalvotia.Ics.Helmet.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.Helmet.Permissions
{
    public class ForkliftPermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public override void PostDefine(IPermissionDefinitionContext context)
        {
            // ABP runs PostDefine after every provider's Define, so the group added in Define can
            // be fetched here.
            var group = context.GetGroup(ForkliftPermissions.GroupName);
            // One checker instance serves every permission, since it only holds the feature name.
            var stateChecker = new HelmetEnableSimpleStateChecker(HelmetFeatures.EnableForkliftModule);
            // GetPermissionsWithChildren flattens the tree, so the Create, Update and Delete
            // children get the checker as well as their parent.
            foreach (var item in group.GetPermissionsWithChildren())
            {
                item.StateCheckers.Add(stateChecker);
            }
        }

        public override void Define(IPermissionDefinitionContext context)
        {
            var forkliftGroup = context.AddGroup(ForkliftPermissions.GroupName, L("Permission:Forklift"));
            forkliftGroup.AddPermission(ForkliftPermissions.Home.Default, L("Permission:ForkliftHome"));
            // The record permission here is shown with a history replay label.
            forkliftGroup.AddPermission(ForkliftPermissions.HelmetRecord.Default, L("Permission:ForkliftHistoryReplay"));
            // AddPermission returns the definition so the child permissions can be attached
            // beneath it.
            var helmetClient = forkliftGroup.AddPermission(ForkliftPermissions.HelmetClient.Default, L("Permission:ForkliftClient"));
            helmetClient.AddChild(ForkliftPermissions.HelmetClient.Create, L("Permission:Create"));
            helmetClient.AddChild(ForkliftPermissions.HelmetClient.Update, L("Permission:Update"));
            helmetClient.AddChild(ForkliftPermissions.HelmetClient.Delete, L("Permission:Delete"));
        }

        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<HelmetResource>(name);
        }
    }
}
