/*
 * Registers the module's feature group and its single on/off feature, with display names and
 * descriptions localized from the module's resource.
 */
using Zalvotia.Ics.LocalMonitor.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Features;
using Volo.Abp.Validation.StringValues;

namespace Zalvotia.Ics.LocalMonitor.Features
{
    public class LocalMonitorFeatureDefinitionProvider : FeatureDefinitionProvider
    {
        public override void Define(IFeatureDefinitionContext context)
        {
            var localMonitorGroup = context.AddGroup(LocalMonitorFeatures.GroupName, L("LocalMonitor"));
            // false.ToString() yields "False", so the module stays disabled until the feature's
            // value is set to true.
            localMonitorGroup.AddFeature(LocalMonitorFeatures.EnableModule, false.ToString(), 
                L("Feature:EnableModule"),L("Feature:EnableModuleDescription"), new ToggleStringValueType());
        }


        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<LocalMonitorResource>(name);
        }

    }
}
