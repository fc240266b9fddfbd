/*
 * Drives the main dashboard page: it exposes the scan and statistics panels, tracks whether a
 * trial can be started, shows the current notice, and opens onboarding when the page is navigated
 * to. Activate and Deactivate must be paired, since Activate subscribes to the trial service's
 * change event and Deactivate removes that subscription; two Activate calls without a Deactivate
 * between them would attach the handler twice. Notices arrive through a subscription made in the
 * constructor, which then asks the provider for the next notice. The StartTrialOrBuy command picks
 * the trial wizard or an external purchase page, depending on IsTrialAvailable.
 */
using NorveVia.Kart.UI.MainWindow.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kart.UI.Services.Features;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kart.UI.Services.Notices;
using NorveVia.Kart.UI.Services.Onboarding;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.Extensions;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Reports;
using Prism.Regions;
using System;
using System.Windows.Input;
using NorveVia.Kart.UI.MainWindow.Onboarding;
using NorveVia.Kart.UI.Services;
using IOnboardingAvailibilityService = NorveVia.Kart.UI.Services.Onboarding.IOnboardingAvailibilityProvider;
using NorveVia.Kart.UI.Scan;

namespace NorveVia.Kart.UI.Dashboard.ViewModel
{
    public sealed class DashboardViewModel
            : BaseViewModel, IActivationAware, INavigationAware
    {
        /// <summary>
        /// Backing field for IsTrialAvailable; it follows the trial service only between Activate
        /// and Deactivate.
        /// </summary>
        private bool _isTrialAvailable;

        private readonly ProductUrlProvider _productUrlProvider;
        private readonly OpenUrlInDefaultBrowser _openUrlInDefaultBrowser;
        private readonly IViewNavigator _viewNavigator;
        private readonly KartMainWindowContainerViewModel _mainWindowContainer;
        private readonly IOnboardingAvailibilityService _onboardingAvailibilityProvider;
        private readonly ITrialService _trialService;
        /// <summary>
        /// Invoked each time navigation finds that onboarding needs to run, rather than holding one
        /// builder for the view model's lifetime.
        /// </summary>
        private readonly Func<OnboardingParametersBuilder> _onboardingParametersBuilder;
        /// <summary>
        /// The collector is created only on first access to Value, which happens when the user
        /// starts a trial from this page.
        /// </summary>
        private readonly Lazy<KesTrialEventsCollector> _kesTrialEventsCollector;

        public ICommand ShowNoticeMoreInfo { get; }
        public ICommand StartTrialOrBuy { get; }

        public ScanPanelViewModel ScanPanelViewModel { get; }
        public StatisticPanelViewModel StatisticPanelViewModel { get; }

        public bool IsTrialAvailable
        {
            get { return _isTrialAvailable; }
            private set { SetProperty(ref _isTrialAvailable, value); }
        }

        /// <summary>
        /// Set only from the notice provider's event; it has no SetProperty call, so NoticeChanged
        /// raises the change by hand.
        /// </summary>
        public Notice Notice { get; private set; }

        public void Activate()
        {
            StatisticPanelViewModel.UpdateStatistics();
            ScanPanelViewModel.Activate();
            // The current value is read before subscribing, so the view is correct even if no
            // change event fires while the page is active.
            IsTrialAvailable = _trialService.IsTrialAvailable;
            _trialService.IsTrialAvailableChanged += OnTrialAvailableChanged;
        }

        public void Deactivate()
        {
            ScanPanelViewModel.Deactivate();
            // Removing the handler stops the trial service from updating this view model while the
            // page is inactive.
            _trialService.IsTrialAvailableChanged -= OnTrialAvailableChanged;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            var state = _onboardingAvailibilityProvider.GetState();
            // Only Interrupted and NeedsToRun show anything; any other state leaves the dashboard
            // unchanged.
            switch (state)
            {
                case OnboardingState.Interrupted:
                    _mainWindowContainer.ShowOnboardingInterrupted();
                    break;
                case OnboardingState.NeedsToRun:
                    var parameters = _onboardingParametersBuilder().CreateDefaultParameters();
                    _mainWindowContainer.ShowOnboarding(parameters);
                    break;
                default:
                    break;
            }
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Leaving the dashboard closes every onboarding dialog, including any opened in
            // OnNavigatedTo, so none stays over the next page.
            _mainWindowContainer.CloseAllOnboardingDialogs();
        }

        /// <summary>
        /// Returning true for every context makes navigation reuse this instance instead of
        /// creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        private void StartTrialOrBuyHandler()
        {
            // Uses the cached property, which holds the value read in Activate or the last value
            // from the change event.
            if (IsTrialAvailable)
            {
                // The migration event is sent before the wizard opens and is tagged with the
                // dashboard as its source.
                _kesTrialEventsCollector.Value.SendUserStartsMigrationEvent(StartMigrationSource.MainDashboardPage);
                _viewNavigator.ShowTrialOrFreeSaasActivationWizard();
            }
            else
            {
                // This class's type name is passed along with the purchase URL.
                _openUrlInDefaultBrowser.OpenExternalUrl(_productUrlProvider.KartBuy(), GetType().Name);
            }
        }

        private void NoticeChanged(Notice notice)
        {
            Notice = notice;
            // Needed because Notice is an auto-property with no change notification of its own.
            RaisePropertyChanged(nameof(Notice));
        }
        private void OnTrialAvailableChanged(bool newValue)
        {
            IsTrialAvailable = newValue;
        }

        /// <summary>
        /// Every dependency except the notice provider is null-checked and stored; the notice
        /// provider is only checked and subscribed to, not kept in a field.
        /// </summary>
        public DashboardViewModel(ScanPanelViewModel scanPanel,
            StatisticPanelViewModel statisticPanel,
            ITrialService trialService,
            ProductUrlProvider productUrlProvider,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            IViewNavigator viewNavigator,
            KartMainWindowContainerViewModel mainWindowContainer,
            IOnboardingAvailibilityService onboardingAvailibilityProvider,
            INoticeProvider noticeProvider,
            Func<OnboardingParametersBuilder> onboardingParametersBuilder,
            Lazy<KesTrialEventsCollector> kesTrialEventsCollector)
            : base(nameof(MainWindow))
        {
            ScanPanelViewModel = Guard.EnsureArgumentIsNotNull(scanPanel, nameof(scanPanel));
            StatisticPanelViewModel = Guard.EnsureArgumentIsNotNull(statisticPanel, nameof(statisticPanel));
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            _openUrlInDefaultBrowser = Guard.EnsureArgumentIsNotNull(openUrlInDefaultBrowser, nameof(openUrlInDefaultBrowser));
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _mainWindowContainer = Guard.EnsureArgumentIsNotNull(mainWindowContainer, nameof(mainWindowContainer));
            _onboardingAvailibilityProvider = Guard.EnsureArgumentIsNotNull(onboardingAvailibilityProvider, nameof(onboardingAvailibilityProvider));
            _trialService = Guard.EnsureArgumentIsNotNull(trialService, nameof(trialService));
            _onboardingParametersBuilder = Guard.EnsureArgumentIsNotNull(onboardingParametersBuilder, nameof(onboardingParametersBuilder));
            _kesTrialEventsCollector = Guard.EnsureArgumentIsNotNull(kesTrialEventsCollector, nameof(kesTrialEventsCollector));

            Guard.ArgumentIsNotNull(noticeProvider, nameof(noticeProvider));

            noticeProvider.NoticeChanged += NoticeChanged;
            // Requested after subscribing, so a NoticeChanged event raised by this call already
            // reaches NoticeChanged.
            noticeProvider.NextNotice();

            // The lambda captures the constructor arguments rather than the fields; after the
            // checks above, both refer to the same objects.
            ShowNoticeMoreInfo = new DelegateCommand(() => openUrlInDefaultBrowser.OpenExternalUrl(
                                                               productUrlProvider.KartAboutThreats(),
                                                               GetType().Name));
            StartTrialOrBuy = new DelegateCommand(StartTrialOrBuyHandler);
        }
    }
}
