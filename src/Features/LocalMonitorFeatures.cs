/*
 * Holds the feature name constants. GetAll collects every public constant by reflection, so here
 * it returns both GroupName and EnableModule.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.LocalMonitor.Features
{
    /// <summary>
    /// 監控系统功能检查的定义。
    /// </summary>
    public class LocalMonitorFeatures
    {
        public const string GroupName = "Ics.LocalMonitor";
        /// <summary>
        /// 启用监控功能
        /// </summary>
        public const string EnableModule = GroupName + ".EnableModule";


        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(LocalMonitorFeatures));
        }
    }
}
