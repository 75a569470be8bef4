/*
 * Declares the contracts module and the modules it depends on. It also holds the remote service
 * name and module name used to expose this module's services.
 */
using Zalvotia.Ics.LocalMonitor.Permissions;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.LocalMonitor
{
    [DependsOn(
        typeof(LocalMonitorDomainSharedModule),
        typeof(AbpDddApplicationContractsModule),
        typeof(AbpAuthorizationModule)
        )]
    public class LocalMonitorApplicationContractsModule : AbpModule
    {

    }
    public class LocalMonitorRemoteServiceConsts
    {
        public const string RemoteServiceName = "LocalMonitor";
        public const string ModuleName = "localMonitor";
    }
}
