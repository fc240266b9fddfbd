/*
 * Status bar container that reports itself to UI automation, such as screen readers and UI test
 * tools, as a Group. It does this through a private automation peer that the framework obtains
 * from OnCreateAutomationPeer. Without the peer, the control's automation type would fall back to
 * whatever the base type reports.
 */
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Controls.Automation.Core;

namespace NorveVia.Kis.UI.Dashboard.UserControls.DashboardStatusBar
{
    public sealed class DashboardStatusBarControl : ContentControl
    {
        protected override AutomationPeer OnCreateAutomationPeer() => new DashboardStatusBarAutomationPeer(this);

        private sealed class DashboardStatusBarAutomationPeer : BaseFrameworkElementAutomationPeer<DashboardStatusBarControl>
        {
            public DashboardStatusBarAutomationPeer(DashboardStatusBarControl owner)
                : base(owner)
            {
            }

            protected override AutomationControlType GetAutomationControlTypeCore() => AutomationControlType.Group;
        }
    }
}
