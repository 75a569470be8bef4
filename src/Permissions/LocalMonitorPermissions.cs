/*
 * Defines permission names as constants built by joining parts with dots, so the camera update
 * permission is "LocalMonitor.LocalMonitorCamera.Update".
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.LocalMonitor.Permissions
{
    public class LocalMonitorPermissions
    {
        public const string GroupName = "LocalMonitor";

        public static string[] GetAll()
        {
            // Reflection also walks the nested classes, so the result holds the group name plus
            // all eight permission names, nine strings in all.
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(LocalMonitorPermissions));
        }

        //摄像头 权限
        public class LocalMonitorCamera
        {
            public const string Default = GroupName + ".LocalMonitorCamera";
            public const string Update = Default + ".Update";
            public const string Create = Default + ".Create";
            public const string Delete = Default + ".Delete";
        }

        //播放器 权限
        public class LocalMonitorPlayer
        {
            public const string Default = GroupName + ".LocalMonitorPlayer";
            public const string Update = Default + ".Update";
            public const string Create = Default + ".Create";
            public const string Delete = Default + ".Delete";
        }
    }
}
