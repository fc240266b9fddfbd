/*
 * Wraps firewall session edits so that each create, update or removal is checked with CheckResult
 * and, only if it succeeded, followed by a save; each method returns true only when both steps
 * pass.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Framework;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kis.UI.ApplicationControl.Service
{
    public static class FirewallControlSessionExtensions
    {
        public static bool TrySaveChanges(this IFirewallControlSession session)
        {
            return session.SaveAsync().CheckResult(nameof(IFirewallControlSession.SaveAsync));
        }

        public static bool CreateAndSavePacketRule(this IFirewallControlSession session, FirewallPacketRule rule)
        {
            // The && skips the save when creation fails.
            return session.CreatePacketRule(rule.Name, rule.Action, rule.IsEnabled, rule.WriteLog, rule.Specification)
                .CheckResult(nameof(IFirewallControlSession.CreatePacketRule)) &&
                session.TrySaveChanges();
        }

        public static bool UpdateAndSavePacketRules(this IFirewallControlSession session, params FirewallPacketRule[] rules)
        {
            // An empty array returns true without saving; otherwise All stops at the first failed
            // update, so later rules are not attempted and nothing is saved.
            return rules.Length == 0 ||
                (rules.All(rule => session.UpdatePacketRule(rule).CheckResult(nameof(IFirewallControlSession.UpdatePacketRule))) &&
                session.TrySaveChanges());
        }

        public static bool RemoveRulesAndSave(this IFirewallControlSession session, IList<uint> ruleIds)
        {
            return session.RemoveRules(ruleIds).CheckResult(nameof(IFirewallControlSession.RemoveRules)) &&
                session.TrySaveChanges();
        }
    }
}
