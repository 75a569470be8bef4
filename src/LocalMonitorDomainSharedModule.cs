using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.LocalMonitor
{
    /// <summary>
    /// Shared base of the module; registers localization for the texts of LocalMonitorResource.
    /// </summary>
    public class LocalMonitorDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddLocalization();
        }
    }
}
