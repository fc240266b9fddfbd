/*
 * Backs a beta end-of-life page that offers a download of a newer beta and a license purchase
 * while main-window navigation is blocked. Activate stores the controller's current navigation
 * flag and disables navigation. Deactivate restores the stored flag, so the two calls must come in
 * that order. The page asks for the Hidden main-window visual state.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Licensing.ViewModel
{
    public sealed class BetaEolViewModel : BaseViewModel, IActivationAware, IMainWindowVisualStateAware
    {
        /// <summary>
        /// The navigation flag saved by Activate. If Deactivate ran with no Activate before it,
        /// navigation would be set to the default false.
        /// </summary>
        private bool _isNavigationEnabled;

        private readonly MainWindowNavigationController _navigationController;


        public BetaEolViewModel(
            MainWindowNavigationController navigationController,
            ProductUrlProvider productUrlProvider,
            PurchaseCommandExecuter purchaseCommandExecuter
        )
        {
            Guard.ArgumentIsNotNull(navigationController, nameof(navigationController));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(purchaseCommandExecuter, nameof(purchaseCommandExecuter));

            UpdateBetaVersionCommand = new NavigateExternalCommand(
                () => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.DownloadNewBetaVersionLink)
            );

            // The purchase starts with the fixed string "BetaEndOfLicense" and the empty purchase
            // scenario, so no scenario from navigation is attached.
            BuyLicenseCommand = new DelegateCommand(
                () => purchaseCommandExecuter.Buy("BetaEndOfLicense", EmptyPurchaseScenario.Instance)
            );

            _navigationController = navigationController;
        }


        public ICommand UpdateBetaVersionCommand { get; }

        public ICommand BuyLicenseCommand { get; }


        #region IActivationAware


        public void Activate()
        {
            _isNavigationEnabled = _navigationController.IsNavigationEnabled;
            _navigationController.IsNavigationEnabled = false;
        }

        public void Deactivate()
        {
            _navigationController.IsNavigationEnabled = _isNavigationEnabled;
        }

        #endregion

        /// <summary>
        /// Returns a new configuration on each call that pairs the Hidden state with this view
        /// model.
        /// </summary>
        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState() =>
            new(MainWindowVisualState.Hidden, this);
    }
}
