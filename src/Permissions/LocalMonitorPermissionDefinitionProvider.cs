/*
 * Builds the permission tree for cameras and players, each with Create, Update and Delete
 * children. It then attaches one feature-based state checker to every permission in the group, so
 * that all of them are disabled while the EnableModule feature is off.
 */
using Zalvotia.Ics.LocalMonitor.Features;
using Zalvotia.Ics.LocalMonitor.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace Zalvotia.Ics.LocalMonitor.Permissions
{
    public class LocalMonitorPermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public override void Define(IPermissionDefinitionContext context)
        {
            // The permission group name is "LocalMonitor", which differs from the feature group
            // name "Ics.LocalMonitor".
            var localMonitorGroup = context.AddGroup(LocalMonitorPermissions.GroupName, L("Permission:LocalMonitor"));

            //Localmonitor 摄像头权限
            var localMonitorCamera = localMonitorGroup.AddPermission(LocalMonitorPermissions.LocalMonitorCamera.Default, L("Permission:LocalMonitorCamera"));
            localMonitorCamera.AddChild(LocalMonitorPermissions.LocalMonitorCamera.Create, L("Permission:Create"));
            localMonitorCamera.AddChild(LocalMonitorPermissions.LocalMonitorCamera.Update, L("Permission:Update"));
            localMonitorCamera.AddChild(LocalMonitorPermissions.LocalMonitorCamera.Delete, L("Permission:Delete"));

            //Localmonitor 播放器权限
            var localMonitorPlayer = localMonitorGroup.AddPermission(LocalMonitorPermissions.LocalMonitorPlayer.Default, L("Permission:LocalMonitorPlayer"));
            localMonitorPlayer.AddChild(LocalMonitorPermissions.LocalMonitorPlayer.Create, L("Permission:Create"));
            localMonitorPlayer.AddChild(LocalMonitorPermissions.LocalMonitorPlayer.Update, L("Permission:Update"));
            localMonitorPlayer.AddChild(LocalMonitorPermissions.LocalMonitorPlayer.Delete, L("Permission:Delete"));


            //开启功能检查
            var localMonitorSimpleStateChecker = new LocalMonitorSimpleStateChecker(LocalMonitorFeatures.EnableModule);
            // This loop runs after both trees are built so that the children are included.
            // GetPermissionsWithChildren flattens the group into eight definitions here, and a
            // permission added after this loop would get no checker.
            foreach (var permissionDefinition in localMonitorGroup.GetPermissionsWithChildren())
            {
                // One checker instance is shared by all eight definitions, which works because it
                // holds only the feature name.
                permissionDefinition.StateCheckers.Add(localMonitorSimpleStateChecker);
            }
        }
        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<LocalMonitorResource>(name);
        }
    }
}
