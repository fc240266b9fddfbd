using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Platform.UI.Shell.ApplicationControl;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    /// <summary>
    /// Builds a rule action from a rule's 4-bit access field and the parent's, the reverse of
    /// ApplicationRuleActionExtensions.GetPermission.
    /// </summary>
    public static class ApplicationRuleActionFactory
    {
        public static ApplicationRuleAction CreateApplicationRuleAction(uint accessFlag, bool isDefault, uint parentAccessFlag, AutoModePolicy autoModePolicy)
        {
            return new ApplicationRuleAction(accessFlag, GetPermissionType(accessFlag), GetPermissionType(parentAccessFlag))
            {
                IsDefault = isDefault,
                AutoModePolicy = autoModePolicy
            };
        }

        private static ApplicationRuleActionPermissionType GetPermissionType(uint accessFlag)
        {
            switch ((HipsRuleFlags)(accessFlag & (uint)HipsRuleFlags.Deny))
            {
                case HipsRuleFlags.Deny:
                    return ApplicationRuleActionPermissionType.Block;
                case HipsRuleFlags.Ask:
                    return ApplicationRuleActionPermissionType.Ask;
                default:
                    return ApplicationRuleActionPermissionType.Allow;
            }
        }
    }
}
