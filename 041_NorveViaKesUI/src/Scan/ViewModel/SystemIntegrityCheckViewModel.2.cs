/*
 * Shows a system integrity check task and opens the system integrity check settings view when
 * settings are requested; the group variant derives from it.
 */
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.Kes.UI.Services.Scan.Entities;
using NorveVia.Kis.UI.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public class SystemIntegrityCheckViewModel : SystemIntegrityMonitorViewModelBase
    {
        public SystemIntegrityCheckViewModel(SystemIntegrityCheckTask systemIntegrityCheckTask, IViewNavigator viewNavigator)
            : base(systemIntegrityCheckTask, viewNavigator)
        { }

        protected override void ShowSettings()
        {
            ViewNavigator.ShowSystemIntegrityCheckSettings();
        }
    }
}
