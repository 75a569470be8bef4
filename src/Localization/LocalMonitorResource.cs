namespace Zalvotia.Ics.LocalMonitor.Localization
{
    /// <summary>
    /// The resource type of the module's texts.
    /// </summary>
    public class LocalMonitorResource
    {
    }
}
