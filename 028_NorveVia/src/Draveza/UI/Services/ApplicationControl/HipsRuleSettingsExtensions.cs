using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Structs.Hips;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.Services.ApplicationControl
{
    /// <summary>
    /// Rule lookups of an application on a resource. A real rule is one the settings' rule list
    /// holds; the virtual rule is the one the settings derive for the pair.
    /// </summary>
    public static class HipsRuleSettingsExtensions
    {
        public static bool TryGetRealRule(this CHipsSettings settings, ulong applicationId, ulong resourceId, out CHipsRuleItem rule)
        {
            foreach (var ruleItem in settings.vRuleList)
            {
                if (ruleItem.AppIdEx == applicationId && ruleItem.ResIdEx == resourceId)
                {
                    rule = ruleItem;
                    return true;
                }
            }

            rule = null;
            return false;
        }

        /// <summary>
        /// The real rule of the pair, else its virtual rule; none when neither exists.
        /// </summary>
        public static Option<CHipsRuleItem> TryGetDefinedRuleItem(this CHipsSettings settings, ulong resourceId, ulong applicationId)
        {
            if (settings.TryGetRealRule(applicationId, resourceId, out var rule)
                || settings.TryGetVirtualRule(applicationId, resourceId, out rule))
            {
                return Option.Some(rule);
            }

            return Option.None<CHipsRuleItem>();
        }

        /// <summary>
        /// The action of the defined rule of the pair for one access type.
        /// </summary>
        public static Option<ApplicationRuleAction> TryGetDefinedApplicationRule(this CHipsSettings settings, ApplicationRuleActionType actionType, ulong resourceId, ulong applicationId)
        {
            var ruleItem = settings.TryGetDefinedRuleItem(resourceId, applicationId);
            if (!ruleItem.HasValue)
            {
                return Option.None<ApplicationRuleAction>();
            }

            uint accessFlag = ruleItem.Value.GetAccessFlagByActionType(actionType);
            return Option.Some(ApplicationRuleActionFactory.CreateApplicationRuleAction(accessFlag, false, accessFlag, AutoModePolicy.AskToAllow));
        }

        /// <summary>
        /// AccessFlag holds the four permissions in 4-bit steps: write at bit 0, read at bit 4,
        /// create at bit 8 and delete at bit 12 (as the rule factory reads them).
        /// </summary>
        public static uint GetAccessFlagByActionType(this CHipsRuleItem ruleItem, ApplicationRuleActionType actionType)
        {
            switch (actionType)
            {
                case ApplicationRuleActionType.Write:
                    return ruleItem.AccessFlag;
                case ApplicationRuleActionType.Read:
                    return ruleItem.AccessFlag >> 4;
                case ApplicationRuleActionType.Create:
                    return ruleItem.AccessFlag >> 8;
                case ApplicationRuleActionType.Delete:
                    return ruleItem.AccessFlag >> 12;
                default:
                    throw new UnexpectedValueException(actionType, null, nameof(actionType));
            }
        }
    }
}
