// Stand-in for the Volo.Abp.Authorization package, which the NuGet registry here does not serve:
// the module that this project depends on.
using Volo.Abp.Modularity;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }
}
