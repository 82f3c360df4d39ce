// Stand-ins for small ABP types whose packages are not served here (Volo.Abp.Localization,
// Volo.Abp.Validation, Volo.Abp.MultiTenancy). Texts are not localized: a LocalizableString
// only names its resource and key.
using System;

namespace Volo.Abp.Localization
{
    public class LocalizableString
    {
        public Type ResourceType { get; }
        public string Name { get; }

        public LocalizableString(Type resourceType, string name)
        {
            ResourceType = resourceType;
            Name = name;
        }

        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString(typeof(TResource), name);
        }
    }
}

namespace Volo.Abp.Validation.StringValues
{
    /// <summary>A value that is "true" or "false".</summary>
    public class ToggleStringValueType
    {
    }
}

namespace Volo.Abp.MultiTenancy
{
    public interface IMultiTenant
    {
        Guid? TenantId { get; }
    }
}
