// Stand-in for the Volo.Abp.Authorization.Abstractions package, which the NuGet registry here does
// not serve: the permission definition types that this project's provider uses.
using System.Collections.Generic;
using System.Linq;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.SimpleStateChecking;

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionProvider
    {
        void Define(IPermissionDefinitionContext context);
    }

    /// <summary>
    /// Registered by convention, so a host resolves every provider as IPermissionDefinitionProvider.
    /// </summary>
    public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null);
    }

    /// <summary>
    /// Keeps the groups that the given providers add, by name.
    /// </summary>
    public class PermissionDefinitionContext : IPermissionDefinitionContext
    {
        public Dictionary<string, PermissionGroupDefinition> Groups { get; } = new();

        public PermissionDefinitionContext(IEnumerable<IPermissionDefinitionProvider> providers)
        {
            foreach (var provider in providers)
            {
                provider.Define(this);
            }
        }

        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null)
        {
            var group = new PermissionGroupDefinition { Name = name, DisplayName = displayName };
            // Reusing a group name makes Dictionary.Add throw ArgumentException in this stub,
            // whereas ABP's permission definition context throws an AbpException for a group name
            // that already exists.
            Groups.Add(name, group);
            return group;
        }
    }

    public class PermissionGroupDefinition
    {
        public string Name { get; init; }
        public LocalizableString DisplayName { get; init; }
        public List<PermissionDefinition> Permissions { get; } = new();

        public PermissionDefinition AddPermission(string name, LocalizableString displayName = null)
        {
            var permission = new PermissionDefinition { Name = name, DisplayName = displayName };
            Permissions.Add(permission);
            return permission;
        }

        /// <summary>
        /// The group's permissions, each followed by all its children at any depth.
        /// </summary>
        public List<PermissionDefinition> GetPermissionsWithChildren()
        {
            return WithChildren(Permissions).ToList();
        }

        private static IEnumerable<PermissionDefinition> WithChildren(IEnumerable<PermissionDefinition> permissions)
        {
            return permissions.SelectMany(permission => WithChildren(permission.Children).Prepend(permission));
        }
    }

    public class PermissionDefinition : IHasSimpleStateCheckers<PermissionDefinition>
    {
        public string Name { get; init; }
        public LocalizableString DisplayName { get; init; }
        public List<PermissionDefinition> Children { get; } = new();
        public List<ISimpleStateChecker<PermissionDefinition>> StateCheckers { get; } = new();

        public PermissionDefinition AddChild(string name, LocalizableString displayName = null)
        {
            var child = new PermissionDefinition { Name = name, DisplayName = displayName };
            Children.Add(child);
            return child;
        }
    }
}
