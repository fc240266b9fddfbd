/*
 * Backs the expired-license panel with one command. The command writes a trace line and then opens
 * the account page with the empty purchase scenario.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels
{
    public sealed class LicenseExpireNotificationPanelViewModel : BaseViewModel
    {
        public LicenseExpireNotificationPanelViewModel(IDravezaViewNavigator dravezaViewNavigator)
        {
            Guard.ArgumentIsNotNull(dravezaViewNavigator);

            // The lambda captures the navigator instead of storing it in a field. The guard above
            // makes sure the command never runs against a null navigator.
            NavigateToAccountPageCommand = new DelegateCommand(() =>
                {
                    _tracer.TraceInformation("Navigating to the AccountPage");
                    dravezaViewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance);
                });
        }

        public ICommand NavigateToAccountPageCommand
        {
            get;
            init;
        }

        private static readonly ComponentTracer _tracer = ComponentTracer.Get("SalesPitchesLicenseExpireNotification");
    }
}
