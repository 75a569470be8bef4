// Stand-in for the Volo.Abp.Localization package, which the NuGet registry here does not serve: a
// text of a resource, localized through Microsoft.Extensions.Localization.
using System;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.Localization
{
    public class LocalizableString
    {
        public Type ResourceType { get; init; }
        public string Name { get; init; }

        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString { ResourceType = typeof(TResource), Name = name };
        }

        public LocalizedString Localize(IStringLocalizerFactory stringLocalizerFactory)
        {
            return stringLocalizerFactory.Create(ResourceType)[Name];
        }
    }
}
