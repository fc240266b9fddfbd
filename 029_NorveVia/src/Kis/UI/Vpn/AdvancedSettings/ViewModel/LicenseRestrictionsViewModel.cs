/*
 * Exposes a product type for display and a command that brings up the main window and opens its
 * account page.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel
{
    public sealed class LicenseRestrictionsViewModel : BaseViewModel
    {
        private readonly ViewNavigator _viewNavigator;

        public LicenseRestrictionsViewModel(ViewNavigator viewNavigator, ProductType productType)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            _viewNavigator = viewNavigator;
            ProductType = productType;
            ManageLicenseCommand = new DelegateCommand(ManageLicense);
        }

        public ProductType ProductType { get; private set; }

        public ICommand ManageLicenseCommand { get; private set; }

        private void ManageLicense()
        {
            // The main window is shown before the account page is requested.
            _viewNavigator.ShowMainWindow();
            _viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance);
        }

    }
}
