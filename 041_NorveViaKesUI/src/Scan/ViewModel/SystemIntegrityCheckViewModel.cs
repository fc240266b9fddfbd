/*
 * View model for the system integrity check task that opens that check's settings page.
 */
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public class SystemIntegrityCheckViewModel
        : SystemIntegrityMonitorViewModelBase
    {
        public SystemIntegrityCheckViewModel(SystemIntegrityCheckTask systemIntegrityCheckTask, IViewNavigator viewNavigator)
            : base(systemIntegrityCheckTask, viewNavigator)
        {
        }

        /// <summary>
        /// Subclasses such as the group variant can still block this through CanShowSettings.
        /// </summary>
        protected override void ShowSettings() => ViewNavigator.ShowSystemIntegrityCheckSettings();
    }
}
