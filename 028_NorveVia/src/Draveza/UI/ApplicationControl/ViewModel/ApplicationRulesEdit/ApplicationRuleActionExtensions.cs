/*
 * Encodes one action's state as bit flags: reporting adds Log, inheritance adds Inherit, and Ask
 * or Block adds Ask or Deny; these are the same Inherit and Log bits the ApplicationRuleAction
 * constructor decodes.
 */
namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    using NorveVia.Kis.UI.ApplicationControl.Enums;
    using NorveVia.Platform.UI.Shell.ApplicationControl;
    using NorveVia.UI.Framework.Guards;

    public static class ApplicationRuleActionExtensions
    {
        public static uint GetPermission(this ApplicationRuleAction ruleAction)
        {
            Guard.ArgumentIsNotNull(ruleAction, null, "ruleAction");

            // Allow contributes no access bit. Ask and Block each add their HipsRuleFlags value
            // alongside the inherited and statistics flags.
            uint value = 0;
            value |= (uint)(ruleAction.IsReportingEnabled ? HipsRuleFlags.Log : 0);
            value |= (uint)(ruleAction.IsInherited ? HipsRuleFlags.Inherit : 0);
            value |= (uint)(ruleAction.PermissionType == ApplicationRuleActionPermissionType.Ask ? HipsRuleFlags.Ask
                : ruleAction.PermissionType == ApplicationRuleActionPermissionType.Block ? HipsRuleFlags.Deny : 0);

            // ToHipsRuleItem places each action's value at a shift of 0, 4, 8 or 12 bits.
            return value;
        }
    }
}
