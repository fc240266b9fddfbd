/*
 * Builds a rule item from an ApplicationRule, packing its four permissions into one access flag
 * and copying the application id and the first resource id.
 */
namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Guards;

    public static class ApplicationRuleExtensions
    {
        public static CHipsRuleItem ToHipsRuleItem(this ApplicationRule rule)
        {
            Guard.ArgumentIsNotNull(rule, null, "rule");

            // Write takes the lowest bits, then Read at shift 4, Create at 8 and Delete at 12; for
            // example, Read set to Block adds Deny << 4. All four permissions must be non-null, or
            // GetPermission's guard throws.
            return new CHipsRuleItem
            {
                AccessFlag = rule.WritePermission.GetPermission() |
                             (rule.ReadPermission.GetPermission() << 4) |
                             (rule.CreatePermission.GetPermission() << 8) |
                             (rule.DeletePermission.GetPermission() << 12),
                AppIdEx = rule.ApplicationId,
                ResIdEx = (uint)rule.ResourceId
            };
        }
    }
}
