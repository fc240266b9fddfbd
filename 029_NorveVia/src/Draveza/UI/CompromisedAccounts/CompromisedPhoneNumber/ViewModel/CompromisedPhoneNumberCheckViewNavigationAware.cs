/*
 * Keeps the phone-number check results view in region history and redirects back navigation from
 * it to the welcome view. OnNavigatedTo subscribes OnGoBack to the back service's BackHandler, and
 * OnNavigatedFrom clears the flag and unsubscribes, so the handler is attached only while the view
 * is active.
 */
using System.ComponentModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    public sealed class CompromisedPhoneNumberCheckViewNavigationAware : BaseLogic, INavigationAware, IRegionMemberHistoryLifetime
    {
        private bool _isNavigatedTo;
        private readonly ViewNavigator _viewNavigator;
        private readonly BackNavigationService _backNavigationService;

        public CompromisedPhoneNumberCheckViewNavigationAware(ViewNavigator viewNavigator, BackNavigationService backNavigationService)
        {
            _viewNavigator = viewNavigator.EnsureArgumentIsNotNull();
            _backNavigationService = backNavigationService.EnsureArgumentIsNotNull();
        }

        public bool ShouldKeepInHistory => true;

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Repeated navigations to the same view would otherwise add OnGoBack twice, and one
            // back press would then navigate twice.
            if (_isNavigatedTo)
                return;
            _isNavigatedTo = true;
            _backNavigationService.BackHandler += OnGoBack;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _isNavigatedTo = false;
            _backNavigationService.BackHandler -= OnGoBack;
        }

        /// <summary>
        /// Leaves e.Cancel untouched and navigates to the welcome view with the empty purchase
        /// scenario.
        /// </summary>
        private void OnGoBack(object sender, CancelEventArgs e)
        {
            Tracer.TraceInformation("Go back from results view onto welcome view");
            _viewNavigator.ShowCompromisedPhoneNumberWelcome(EmptyPurchaseScenario.Instance);
        }
    }
}
