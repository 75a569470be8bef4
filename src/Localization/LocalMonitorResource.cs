namespace Zalvotia.Ics.LocalMonitor.Localization
{
    /// <summary>
    /// The module's texts, in LocalMonitorResource.resx beside this file.
    /// </summary>
    public class LocalMonitorResource
    {
    }
}
