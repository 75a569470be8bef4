/*
 * Starts the LocalMonitor application contracts module for each test. It reads the feature
 * definitions from that application's FeatureChecker and builds the permission definitions again
 * from every registered provider. The tests check names, the tree shape and display texts, and how
 * the state of every permission follows the EnableModule feature. Feature values are stored on the
 * FeatureChecker of the test's own application. Because xUnit makes a new instance per test, each
 * test starts from the feature's default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;
using Volo.Abp.Validation.StringValues;
using Xunit;
using Zalvotia.Ics.LocalMonitor.Features;
using Zalvotia.Ics.LocalMonitor.Permissions;

namespace Zalvotia.Ics.LocalMonitor
{
    /// <summary>
    /// Starts the module and collects the definitions of every provider, as the example does.
    /// </summary>
    public class LocalMonitorModuleTests : IDisposable
    {
        private readonly IAbpApplicationWithInternalServiceProvider _application =
            AbpApplicationFactory.Create<LocalMonitorApplicationContractsModule>();
        private readonly FeatureDefinitionContext _features;
        private readonly PermissionDefinitionContext _permissions;

        public LocalMonitorModuleTests()
        {
            // Initialize has to run before any Get call, since the providers and checkers are
            // resolved from the initialized service provider.
            _application.Initialize();
            _features = Get<FeatureChecker>().Definitions;
            // These are the same provider instances that the permission context in the example
            // uses, so both see the same definitions.
            _permissions = new PermissionDefinitionContext(Get<IEnumerable<IPermissionDefinitionProvider>>());
        }

        private T Get<T>()
        {
            return _application.ServiceProvider.GetRequiredService<T>();
        }

        /// <summary>
        /// Single throws if any provider adds a second group. The list is depth first: each parent
        /// is followed by its children, so two parents with three children each give eight entries.
        /// </summary>
        private List<PermissionDefinition> Permissions => _permissions.Groups.Values.Single().GetPermissionsWithChildren();

        private Task<bool[]> GetStatesAsync()
        {
            var manager = Get<ISimpleStateCheckerManager<PermissionDefinition>>();
            // The states come back in the same order as Permissions, one per permission, so counts
            // and indexes line up with the list.
            return Task.WhenAll(Permissions.Select(permission => manager.IsEnabledAsync(permission)));
        }

        [Fact]
        public void Defines_the_permission_tree_and_the_feature()
        {
            var group = Assert.Single(_permissions.Groups.Values);
            Assert.Equal("LocalMonitor", group.Name);
            Assert.Equal(new[] { LocalMonitorPermissions.LocalMonitorCamera.Default, LocalMonitorPermissions.LocalMonitorPlayer.Default },
                group.Permissions.Select(permission => permission.Name));
            foreach (var permission in group.Permissions)
            {
                Assert.Equal(new[] { ".Create", ".Update", ".Delete" }.Select(suffix => permission.Name + suffix),
                    permission.Children.Select(child => child.Name));
            }

            var feature = Assert.Single(Assert.Single(_features.Groups.Values, g => g.Name == "Ics.LocalMonitor").Features);
            Assert.Equal("Ics.LocalMonitor.EnableModule", feature.Name);
            Assert.Equal("False", feature.DefaultValue);
            Assert.IsType<ToggleStringValueType>(feature.ValueType);
        }

        [Fact]
        public async Task Every_permission_follows_the_feature()
        {
            // With the default "False", all eight permissions, parents and children, are disabled.
            Assert.Equal(8, (await GetStatesAsync()).Count(enabled => !enabled));
            Get<FeatureChecker>().SetValue(LocalMonitorFeatures.EnableModule, "true");
            // After "true" is stored, all eight are enabled, which shows every permission depends
            // on the one feature.
            Assert.Equal(8, (await GetStatesAsync()).Count(enabled => enabled));
            Get<FeatureChecker>().SetValue(LocalMonitorFeatures.EnableModule, "false");
            // Setting "false" again disables every permission, so the state follows the current
            // value and is not fixed once it has been enabled.
            Assert.All(await GetStatesAsync(), Assert.False);
        }

        [Fact]
        public async Task A_value_the_toggle_refuses_changes_nothing()
        {
            Get<FeatureChecker>().SetValue(LocalMonitorFeatures.EnableModule, "true");
            // "yes" is not a bool literal, so the toggle value type refuses it and SetValue throws
            // before storing it.
            Assert.Throws<AbpException>(() => Get<FeatureChecker>().SetValue(LocalMonitorFeatures.EnableModule, "yes"));
            // The earlier "true" survives the refused call, which shows a failed SetValue leaves
            // the stored value as it was.
            Assert.True(await Get<IFeatureChecker>().IsEnabledAsync(LocalMonitorFeatures.EnableModule));
        }

        [Fact]
        public void GetAll_lists_the_names_with_the_group_names()
        {
            // Order sorts both sides, so the test ignores the order in which GetAll returns names.
            // Only group and feature names are expected.
            Assert.Equal(new[] { "Ics.LocalMonitor", "Ics.LocalMonitor.EnableModule" }, LocalMonitorFeatures.GetAll().Order());
            // Every permission name at any depth plus the group name "LocalMonitor" must appear,
            // and nothing more.
            Assert.Equal(Permissions.Select(permission => permission.Name).Append("LocalMonitor").Order(),
                LocalMonitorPermissions.GetAll().Order());
        }

        [Fact]
        public void Display_names_come_from_the_resource()
        {
            var factory = Get<IStringLocalizerFactory>();
            var featureGroup = _features.Groups.Values.Single();
            var feature = featureGroup.Features.Single();
            var names = Permissions.Select(permission => permission.DisplayName)
                .Concat(new[] { _permissions.Groups.Values.Single().DisplayName, featureGroup.DisplayName, feature.DisplayName, feature.Description });
            // ResourceNotFound is true when the resource has no entry for the key. The name is
            // passed as the failure message, so a missing text reports its key.
            Assert.All(names, name => Assert.False(name.Localize(factory).ResourceNotFound, name.Name));
            // Permissions[0] is the first top-level permission in depth-first order.
            // LocalizedString converts implicitly to its text for the comparison.
            Assert.Equal("Cameras", Permissions[0].DisplayName.Localize(factory));
        }

        public void Dispose()
        {
            // Disposing shuts down the application that this test instance started, so its
            // services and stored feature values do not outlive the test.
            _application.Dispose();
        }
    }
}
