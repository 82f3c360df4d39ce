// Stand-in for ABP's Volo.Abp.Authorization package, which is not served here. Sign-in and
// permission grants are not rebuilt: every caller holds every permission that a registered
// PermissionDefinitionProvider defines and that its state checkers find enabled.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.SimpleStateChecking;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }

    public class AbpAuthorizationException : Exception
    {
        public AbpAuthorizationException(string message) : base(message)
        {
        }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    [ExposeServices(typeof(PermissionDefinitionProvider))]
    public abstract class PermissionDefinitionProvider : ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);

        public virtual void PostDefine(IPermissionDefinitionContext context)
        {
        }
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null);
        PermissionGroupDefinition GetGroup(string name);
    }

    public class PermissionGroupDefinition
    {
        public List<PermissionDefinition> Permissions { get; } = new();

        /// <summary>
        /// The display name is dropped here, whereas ABP stores it on the permission.
        /// </summary>
        public PermissionDefinition AddPermission(string name, LocalizableString displayName = null)
        {
            var permission = new PermissionDefinition(name);
            Permissions.Add(permission);
            return permission;
        }

        public List<PermissionDefinition> GetPermissionsWithChildren()
        {
            var permissions = new List<PermissionDefinition>();
            AddWithChildren(permissions, Permissions);
            return permissions;
        }

        private static void AddWithChildren(List<PermissionDefinition> target, List<PermissionDefinition> permissions)
        {
            foreach (var permission in permissions)
            {
                target.Add(permission);
                AddWithChildren(target, permission.Children);
            }
        }
    }

    public class PermissionDefinition : IHasSimpleStateCheckers<PermissionDefinition>
    {
        public string Name { get; }
        public List<PermissionDefinition> Children { get; } = new();
        public List<ISimpleStateChecker<PermissionDefinition>> StateCheckers { get; } = new();

        public PermissionDefinition(string name)
        {
            Name = name;
        }

        public PermissionDefinition AddChild(string name, LocalizableString displayName = null)
        {
            var child = new PermissionDefinition(name);
            Children.Add(child);
            return child;
        }
    }

    public interface IPermissionChecker
    {
        Task<bool> IsGrantedAsync(string name);
    }

    public class PermissionChecker : IPermissionChecker, ISingletonDependency, IPermissionDefinitionContext
    {
        private readonly Dictionary<string, PermissionGroupDefinition> _groups = new();
        private readonly Dictionary<string, PermissionDefinition> _permissions;
        private readonly ISimpleStateCheckerManager<PermissionDefinition> _stateCheckerManager;

        public PermissionChecker(IEnumerable<PermissionDefinitionProvider> providers,
            ISimpleStateCheckerManager<PermissionDefinition> stateCheckerManager)
        {
            _stateCheckerManager = stateCheckerManager;
            foreach (var provider in providers)
            {
                provider.Define(this);
            }
            foreach (var provider in providers)
            {
                provider.PostDefine(this);
            }
            _permissions = _groups.Values.SelectMany(g => g.GetPermissionsWithChildren()).ToDictionary(p => p.Name);
        }

        PermissionGroupDefinition IPermissionDefinitionContext.AddGroup(string name, LocalizableString displayName)
        {
            // A repeated group name replaces the earlier group here, whereas ABP throws for a
            // duplicate.
            return _groups[name] = new PermissionGroupDefinition();
        }

        PermissionGroupDefinition IPermissionDefinitionContext.GetGroup(string name)
        {
            // An unknown name throws KeyNotFoundException here, whereas ABP throws its own
            // AbpException.
            return _groups[name];
        }

        public async Task<bool> IsGrantedAsync(string name)
        {
            return _permissions.TryGetValue(name, out var permission)
                   && await _stateCheckerManager.IsEnabledAsync(permission);
        }
    }
}
