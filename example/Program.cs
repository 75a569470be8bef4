// The host's part: starts the module, sets the tenant's EnableModule value when one is given and
// prints the feature and the permissions with their state.
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;
using Zalvotia.Ics.LocalMonitor;
using Zalvotia.Ics.LocalMonitor.Features;

// Resolving FeatureChecker by its class matters: Definitions and SetValue exist only on the class,
// not on IFeatureChecker.
using var application = AbpApplicationFactory.Create<LocalMonitorApplicationContractsModule>();
application.Initialize();
var services = application.ServiceProvider;
var localizer = services.GetRequiredService<IStringLocalizerFactory>();
var featureChecker = services.GetRequiredService<FeatureChecker>();
var stateCheckerManager = services.GetRequiredService<ISimpleStateCheckerManager<PermissionDefinition>>();

var features = featureChecker.Definitions;
// Builds a separate context that runs Define of every registered permission provider, so its
// groups are new objects filled only by that pass.
var permissions = new PermissionDefinitionContext(services.GetServices<IPermissionDefinitionProvider>());

// Only the first argument is used, and only as the EnableModule value; any further arguments are
// ignored.
if (args.Length > 0)
{
    try
    {
        // A value that the feature's ToggleStringValueType refuses, such as "yes", throws
        // AbpException before anything is stored. "TRUE" or "false" is accepted in any letter
        // case.
        featureChecker.SetValue(LocalMonitorFeatures.EnableModule, args[0]);
    }
    catch (AbpException exception)
    {
        Console.Error.WriteLine(exception.Message);
        // A refused value ends the run with exit code 1 before anything is listed.
        return 1;
    }
}

foreach (var group in features.Groups.Values)
{
    Console.WriteLine($"{group.Name} ({group.DisplayName.Localize(localizer)})");
    foreach (var feature in group.Features)
    {
        // True only when the stored value, or else the default, parses as true. With the default
        // "False" and no argument, this prints False.
        var current = await featureChecker.IsEnabledAsync(feature.Name);
        Console.WriteLine($"  {feature.Name} ({feature.DisplayName.Localize(localizer)}): default {feature.DefaultValue}, current {current}");
    }
}

foreach (var group in permissions.Groups.Values)
{
    Console.WriteLine($"{group.Name} ({group.DisplayName.Localize(localizer)})");
    foreach (var permission in group.Permissions)
    {
        await PrintAsync(permission, "  ");
    }
}

return 0;

// Prints one permission and then its children depth first, adding two spaces of indent per level,
// so a child appears under its parent.
async Task PrintAsync(PermissionDefinition permission, string indent)
{
    // The state comes from the permission's state checkers through the manager, so it can change
    // with the feature value set above.
    var state = await stateCheckerManager.IsEnabledAsync(permission) ? "enabled" : "disabled";
    Console.WriteLine($"{indent}{permission.Name} ({permission.DisplayName.Localize(localizer)}): {state}");
    foreach (var child in permission.Children)
    {
        await PrintAsync(child, indent + "  ");
    }
}
