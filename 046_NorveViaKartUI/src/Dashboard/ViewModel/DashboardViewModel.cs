/*
 * Backs the main dashboard page. It exposes the scan and statistics panels, a notice that follows
 * the notice provider, and one command that opens either the trial wizard or the purchase page,
 * depending on trial availability. Activate and Deactivate tie the trial-availability subscription
 * to the scan panel's lifecycle. Navigating to the page checks the onboarding state to decide
 * whether an onboarding dialog must appear, and navigating away closes any onboarding dialogs.
 */
using System;
using System.Windows.Input;
using Prism.Regions;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.Kart.UI.Services;
using NorveVia.Kart.UI.MainWindow.Onboarding;
using JetBrains.Annotations;
using NorveVia.Kart.UI.MainWindow.ViewModel;
using NorveVia.Kart.UI.Services.Notices;
using NorveVia.Kart.UI.Services.Onboarding;
using NorveVia.Kart.UI.Services.Report;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services;
using OnboardingOld = NorveVia.Kart.UI.MainWindow.Onboarding;
using Onboarding = NorveVia.Kart.UI.Services.Onboarding;

namespace NorveVia.Kart.UI.Dashboard.ViewModel
{
    public sealed partial class DashboardViewModel : BaseViewModel, IActivationAware, INavigationAware
    {
        public ScanPanelViewModel ScanPanelViewModel { get; }

        public StatisticPanelViewModel StatisticPanelViewModel { get; }

        public ICommand ShowNoticeMoreInfo { get; }

        public ICommand StartTrialOrBuy { get; }

        /// <summary>
        /// Cached copy of the trial service's flag. It is read once in Activate and then kept
        /// current by IsTrialAvailableChanged only while the page is active.
        /// </summary>
        public bool IsTrialAvailable
        {
            get => _isTrialAvailable;
            private set => SetProperty(ref _isTrialAvailable, value);
        }

        public Notice Notice { get; private set; }

        private bool _isTrialAvailable;

        /// <summary>
        /// Lazy, so the collector is only resolved the first time a user starts the trial path from
        /// this page.
        /// </summary>
        private readonly Lazy<KesTrialEventsCollector> _kesTrialEventsCollector;
        private readonly IViewNavigator _viewNavigator;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly OpenUrlInDefaultBrowser _openUrlInDefaultBrowser;
        private readonly KartMainWindowContainerViewModel _mainWindowContainer;
        private readonly Onboarding.IOnboardingAvailibilityProvider _onboardingAvailibilityProvider;
        private readonly ITrialService _trialService;
        /// <summary>
        /// A factory, so each navigation to the page builds a fresh parameters builder instead of
        /// reusing one.
        /// </summary>
        private readonly Func<OnboardingParametersBuilder> _onboardingParametersBuilder;

        public DashboardViewModel(
            ScanPanelViewModel scanPanel,
            StatisticPanelViewModel statisticPanel,
            ITrialService trialService,
            ProductUrlProvider productUrlProvider,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            IViewNavigator viewNavigator,
            KartMainWindowContainerViewModel mainWindowContainer,
            Onboarding.IOnboardingAvailibilityProvider onboardingAvailibilityProvider,
            INoticeProvider noticeProvider,
            Func<OnboardingParametersBuilder> onboardingParametersBuilder,
            Lazy<KesTrialEventsCollector> kesTrialEventsCollector
        )
            : base("MainWindow")
        {
            ScanPanelViewModel = Guard.EnsureArgumentIsNotNull(scanPanel);
            StatisticPanelViewModel = Guard.EnsureArgumentIsNotNull(statisticPanel);
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
            _openUrlInDefaultBrowser = Guard.EnsureArgumentIsNotNull(openUrlInDefaultBrowser);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _mainWindowContainer = Guard.EnsureArgumentIsNotNull(mainWindowContainer);
            _onboardingAvailibilityProvider = Guard.EnsureArgumentIsNotNull(onboardingAvailibilityProvider);
            _trialService = Guard.EnsureArgumentIsNotNull(trialService);
            _onboardingParametersBuilder = Guard.EnsureArgumentIsNotNull(onboardingParametersBuilder);
            _kesTrialEventsCollector = Guard.EnsureArgumentIsNotNull(kesTrialEventsCollector);

            // The notice provider is only used here and is not kept in a field.
            Guard.ArgumentIsNotNull(noticeProvider);

            // Subscribing before asking for the next notice means that a NoticeChanged raised by
            // that request already reaches this view model.
            noticeProvider.NoticeChanged += NoticeChanged;
            noticeProvider.NextNotice();
            // The lambda captures the constructor arguments, not the fields. The view model's type
            // name is passed along with the URL as the caller's name.
            ShowNoticeMoreInfo = new DelegateCommand(() => openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.KartAboutThreats(), GetType().Name));

            StartTrialOrBuy = new DelegateCommand(StartTrialOrBuyHandler);

        }

        public void Activate()
        {
            StatisticPanelViewModel.UpdateStatistics();
            ScanPanelViewModel.Activate();
            // The current value is read before subscribing, so the property is correct even if no
            // change event follows. Each Activate adds a handler, so it must be paired with
            // exactly one Deactivate, or the handler runs twice.
            IsTrialAvailable = _trialService.IsTrialAvailable;
            _trialService.IsTrialAvailableChanged += OnTrialAvailableChanged;
        }

        public void Deactivate()
        {
            ScanPanelViewModel.Deactivate();
            _trialService.IsTrialAvailableChanged -= OnTrialAvailableChanged;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Onboarding in StartedNotFinished shows the interrupted dialog, and NotStarted shows
            // the full onboarding with default parameters. Finished and any unknown value show
            // nothing.
            var state = _onboardingAvailibilityProvider.GetState();
            switch (state)
            {
                case Onboarding.OnboardingState.StartedNotFinished:
                    _mainWindowContainer.ShowOnboardingInterrupted();
                    break;

                case Onboarding.OnboardingState.NotStarted:
                    _mainWindowContainer.ShowOnboarding(_onboardingParametersBuilder().CreateDefaultParameters());
                    break;

                case Onboarding.OnboardingState.Finished:
                default:
                    break;
            }
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Closes the dialogs opened in OnNavigatedTo, so they do not stay over whichever page
            // comes next.
            _mainWindowContainer.CloseAllOnboardingDialogs();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true tells Prism navigation to reuse this existing instance instead of
            // creating a new one.
            return true;
        }

        private void StartTrialOrBuyHandler()
        {
            // Uses the cached flag, so the choice follows the last value the trial service pushed
            // while active. Example: true sends the telemetry event and then opens the wizard, and
            // false opens the buy URL.
            if (IsTrialAvailable)
            {
                _kesTrialEventsCollector.Value.SendUserStartsMigrationEvent(StartMigrationSource.MainDashboardPage);
                _viewNavigator.ShowTrialOrFreeSaasActivationWizard();
            }
            else
            {
                _openUrlInDefaultBrowser.OpenExternalUrl(_productUrlProvider.KartBuy(), GetType().Name);
            }
        }

        private void NoticeChanged(Notice notice)
        {
            Notice = notice;
            // Notice has a plain private setter with no SetProperty, so the change must be
            // announced by hand for bindings to refresh.
            RaisePropertyChanged(nameof(Notice));
        }

        private void OnTrialAvailableChanged(bool newValue)
        {
            IsTrialAvailable = newValue;
        }
    }
}
