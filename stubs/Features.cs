// Stand-in for ABP's Volo.Abp.Features package, which is not served here. Per-tenant feature
// management is not rebuilt: a feature's value is the setting "Features:<name>" of the
// application's configuration when it is set, else the default its definition gives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Features
{
    [ExposeServices(typeof(FeatureDefinitionProvider))]
    public abstract class FeatureDefinitionProvider : ITransientDependency
    {
        public abstract void Define(IFeatureDefinitionContext context);
    }

    public interface IFeatureDefinitionContext
    {
        FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null);
    }

    public class FeatureGroupDefinition
    {
        public List<FeatureDefinition> Features { get; } = new();

        /// <summary>
        /// Only name and default value are kept here; display name, description, value type and the
        /// client and host flags are dropped, while ABP stores them on the feature definition.
        /// </summary>
        public FeatureDefinition AddFeature(string name, string defaultValue = null,
            LocalizableString displayName = null, LocalizableString description = null,
            ToggleStringValueType valueType = null, bool isVisibleToClients = true, bool isAvailableToHost = true)
        {
            var feature = new FeatureDefinition(name, defaultValue);
            Features.Add(feature);
            return feature;
        }
    }

    public class FeatureDefinition
    {
        public string Name { get; }
        public string DefaultValue { get; }

        public FeatureDefinition(string name, string defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
        }
    }

    public interface IFeatureChecker
    {
        Task<bool> IsEnabledAsync(string name);
    }

    public class FeatureChecker : IFeatureChecker, ISingletonDependency, IFeatureDefinitionContext
    {
        private readonly List<FeatureGroupDefinition> _groups = new();
        private readonly Dictionary<string, FeatureDefinition> _features;
        private readonly IConfiguration _configuration;

        public FeatureChecker(IEnumerable<FeatureDefinitionProvider> providers, IConfiguration configuration)
        {
            _configuration = configuration;
            foreach (var provider in providers)
            {
                provider.Define(this);
            }
            _features = _groups.SelectMany(g => g.Features).ToDictionary(f => f.Name);
        }

        /// <summary>
        /// The group name and display name are ignored in this stub, whereas ABP stores them on the
        /// group.
        /// </summary>
        FeatureGroupDefinition IFeatureDefinitionContext.AddGroup(string name, LocalizableString displayName)
        {
            var group = new FeatureGroupDefinition();
            _groups.Add(group);
            return group;
        }

        public Task<bool> IsEnabledAsync(string name)
        {
            var feature = _features[name];
            var value = _configuration["Features:" + name] ?? feature.DefaultValue;
            return Task.FromResult(string.Equals(value, "true", StringComparison.OrdinalIgnoreCase));
        }
    }
}
