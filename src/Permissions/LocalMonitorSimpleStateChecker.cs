/*
 * Decides whether a permission is enabled by asking the feature checker whether the feature named
 * at construction is on. The feature checker is resolved from the context's service provider on
 * each call, and the class keeps no other state.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.LocalMonitor.Permissions
{
    public class LocalMonitorSimpleStateChecker : ISimpleStateChecker<PermissionDefinition>
    {
        private readonly string _featureName;

        public LocalMonitorSimpleStateChecker(string featureName)
        {
            _featureName = featureName;
        }

        public async Task<bool> IsEnabledAsync(SimpleStateCheckerContext<PermissionDefinition> context)
        {
            return await context.ServiceProvider
                .GetRequiredService<IFeatureChecker>()
                .IsEnabledAsync(_featureName)
                .ConfigureAwait(false);
        }
    }
}
