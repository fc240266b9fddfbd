/*
 * Supplies the actions a firewall rule editor may offer, as HipsRuleFlags sequences. Packet rules
 * get None, Deny and Allow. Application rules also get Ask, unless the ProductType resolved from
 * the service locator matches the one type compared in GetApplicationRuleAllowedActions.
 */
namespace NorveVia.Kis.UI.Services
{
    using System.Collections.Generic;
    using NorveVia.Platform.UI.Shell.ApplicationControl;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Framework.IoC;
    using static NorveVia.Platform.UI.Shell.ApplicationControl.HipsRuleFlags;

    /// <summary>
    /// Firewall rule permission extension
    /// </summary>
    public static class FirewallRulePermissionTypeExtension
    {
        /// <summary>
        /// Produce type
        /// </summary>
        public static readonly ProductType ProductType = ServiceLocator.GetService<ProductType>();

        /// <summary>
        /// Gets the packet rule allowed actions
        /// </summary>
        /// <returns>The allowed actions</returns>
        public static IEnumerable<HipsRuleFlags> GetPacketRuleAllowedActions()
        {
            // A new array is built on each call, so a caller that casts and edits the result
            // cannot change what later callers receive.
            return new[] { None, Deny, Allow };
        }

        public static IEnumerable<HipsRuleFlags> GetApplicationRuleAllowedActions()
        {
            // ProductType comes from the static field, which is resolved once when the class is
            // first initialized. For the matching type, Ask is left out and the same three actions
            // as for packet rules are returned.
            return ProductType == ProductType.DaldarioInternetSecurity
                ? (new[] { None, Deny, Allow })
                : new[] { None, Ask, Deny, Allow };
        }
    }
}
