/*
 * Implements the session callback with no behavior: each change notification ignores its list and
 * returns true.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel
{
    public sealed class DummyCallback : IApplicationControlSessionCallback
    {
#region IUnknownInterface
        /// <summary>
        /// Every interface request throws NotSupportedException, so no other interface can be
        /// obtained from this object.
        /// </summary>
        public T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }
#endregion

#region IApplicationControlSessionCallback
        /// <summary>
        /// The list is never read, so null or empty input is accepted the same way.
        /// </summary>
        public bool OnApplicationsChanged(IList<ApplicationChange> changes) => true;

        public bool OnResourcesChanged(IList<ResourceChange> changes) => true;

        public bool OnRulesChanged(IList<RuleChange> changes) => true;

        public bool OnFirewallRulesChanged(IList<FirewallRuleChange> changes) => true;

        public bool OnPacketRulesChanged(IList<FirewallPacketRuleChange> changes) => true;

        public bool OnSettingsApplied(int result) => true;
#endregion
    }
}
