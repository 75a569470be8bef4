// Stand-in for the Volo.Abp.Features package, which the NuGet registry here does not serve: the
// feature definition types that this project's provider uses and the feature checker.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Features
{
    public interface IFeatureDefinitionProvider
    {
        void Define(IFeatureDefinitionContext context);
    }

    /// <summary>
    /// Registered by convention, so a host resolves every provider as IFeatureDefinitionProvider.
    /// </summary>
    public abstract class FeatureDefinitionProvider : IFeatureDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IFeatureDefinitionContext context);
    }

    public interface IFeatureDefinitionContext
    {
        FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null);
    }

    /// <summary>
    /// Keeps the groups that the given providers add, by name.
    /// </summary>
    public class FeatureDefinitionContext : IFeatureDefinitionContext
    {
        public Dictionary<string, FeatureGroupDefinition> Groups { get; } = new();

        public FeatureDefinitionContext(IEnumerable<IFeatureDefinitionProvider> providers)
        {
            foreach (var provider in providers)
            {
                provider.Define(this);
            }
        }

        public FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null)
        {
            var group = new FeatureGroupDefinition { Name = name, DisplayName = displayName };
            Groups.Add(name, group);
            return group;
        }
    }

    public class FeatureGroupDefinition
    {
        public string Name { get; init; }
        public LocalizableString DisplayName { get; init; }
        public List<FeatureDefinition> Features { get; } = new();

        public FeatureDefinition AddFeature(string name, string defaultValue = null, LocalizableString displayName = null,
            LocalizableString description = null, IStringValueType valueType = null)
        {
            var feature = new FeatureDefinition { Name = name, DefaultValue = defaultValue, DisplayName = displayName,
                Description = description, ValueType = valueType };
            Features.Add(feature);
            return feature;
        }
    }

    public class FeatureDefinition
    {
        public string Name { get; init; }
        public string DefaultValue { get; init; }
        public LocalizableString DisplayName { get; init; }
        public LocalizableString Description { get; init; }
        public IStringValueType ValueType { get; init; }
    }

    public interface IFeatureChecker
    {
        Task<bool> IsEnabledAsync(string name);
    }

    /// <summary>
    /// Knows the features of every provider of the application and answers for the current tenant,
    /// the one tenant of this host: from the value set through <see cref="SetValue"/>, else from
    /// the feature's default value.
    /// </summary>
    public class FeatureChecker : IFeatureChecker, ISingletonDependency
    {
        private readonly Dictionary<string, FeatureDefinition> _features;
        private readonly Dictionary<string, string> _values = new();

        public FeatureDefinitionContext Definitions { get; }

        public FeatureChecker(IEnumerable<IFeatureDefinitionProvider> providers)
        {
            Definitions = new FeatureDefinitionContext(providers);
            _features = Definitions.Groups.Values.SelectMany(group => group.Features).ToDictionary(feature => feature.Name);
        }

        public Task<bool> IsEnabledAsync(string name)
        {
            var feature = GetFeature(name);
            var value = _values.TryGetValue(name, out var setValue) ? setValue : feature.DefaultValue;
            return Task.FromResult(bool.TryParse(value, out var enabled) && enabled);
        }

        /// <summary>
        /// Sets the current tenant's value; a value that the feature's value type refuses is
        /// refused and the value stays as it was.
        /// </summary>
        public void SetValue(string name, string value)
        {
            var feature = GetFeature(name);
            if (feature.ValueType != null && !feature.ValueType.IsValid(value))
            {
                throw new AbpException($"'{value}' is not a valid value of the feature {name}.");
            }

            _values[name] = value;
        }

        private FeatureDefinition GetFeature(string name)
        {
            return _features.TryGetValue(name, out var feature)
                ? feature
                : throw new AbpException($"Undefined feature: {name}");
        }
    }
}
