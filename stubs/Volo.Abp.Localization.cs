// Stand-in for the Volo.Abp.Localization package, which the NuGet registry here does not serve: a
// text of a resource, localized through Microsoft.Extensions.Localization.
using System;
using Microsoft.Extensions.Localization;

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

        public LocalizedString Localize(IStringLocalizerFactory stringLocalizerFactory)
        {
            return stringLocalizerFactory.Create(ResourceType)[Name];
        }
    }
}
