// Stand-in for the Volo.Abp.Authorization.Abstractions package, which the NuGet registry here does
// not serve: the permission definition types that this project's provider uses.
using System.Collections.Generic;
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
    /// Base of a provider; registered by convention so that a host resolves every provider of the
    /// application as <see cref="IPermissionDefinitionProvider"/>.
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
    /// Keeps the groups that the providers add, by name.
    /// </summary>
    public class PermissionDefinitionContext : IPermissionDefinitionContext
    {
        public Dictionary<string, PermissionGroupDefinition> Groups { get; } = new Dictionary<string, PermissionGroupDefinition>();

        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null)
        {
            var group = new PermissionGroupDefinition(name, displayName);
            Groups.Add(name, group);
            return group;
        }
    }

    public class PermissionGroupDefinition
    {
        public string Name { get; }
        public LocalizableString DisplayName { get; }
        public List<PermissionDefinition> Permissions { get; } = new List<PermissionDefinition>();

        public PermissionGroupDefinition(string name, LocalizableString displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public PermissionDefinition AddPermission(string name, LocalizableString displayName = null)
        {
            var permission = new PermissionDefinition(name, displayName);
            Permissions.Add(permission);
            return permission;
        }

        /// <summary>
        /// The group's permissions, each followed by all its children at any depth.
        /// </summary>
        public List<PermissionDefinition> GetPermissionsWithChildren()
        {
            var permissions = new List<PermissionDefinition>();
            AddWithChildren(permissions, Permissions);
            return permissions;
        }

        private static void AddWithChildren(List<PermissionDefinition> result, List<PermissionDefinition> permissions)
        {
            foreach (var permission in permissions)
            {
                result.Add(permission);
                AddWithChildren(result, permission.Children);
            }
        }
    }

    public class PermissionDefinition : IHasSimpleStateCheckers<PermissionDefinition>
    {
        public string Name { get; }
        public LocalizableString DisplayName { get; }
        public List<PermissionDefinition> Children { get; } = new List<PermissionDefinition>();
        public List<ISimpleStateChecker<PermissionDefinition>> StateCheckers { get; } = new List<ISimpleStateChecker<PermissionDefinition>>();

        public PermissionDefinition(string name, LocalizableString displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public PermissionDefinition AddChild(string name, LocalizableString displayName = null)
        {
            var child = new PermissionDefinition(name, displayName);
            Children.Add(child);
            return child;
        }
    }
}
