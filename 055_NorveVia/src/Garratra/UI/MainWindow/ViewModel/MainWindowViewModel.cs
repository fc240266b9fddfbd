/*
 * Backs the main window: it exposes navigation items, two commands and computed status flags, and
 * turns events from the license, initialization, news, stories, exit-confirmation, feedback,
 * emergency VPN provider change and free-mode revocation services into property-change
 * notifications or interaction requests that the view shows. Activate subscribes to those events
 * and then checks each source's current state once, so a pending exit confirmation, an active
 * feedback trigger, an emergency-change step or a revocation already under way is still shown.
 * Deactivate removes every handler that Activate adds. Most handlers hop to the UI thread through
 * InUiAsync or Executers.InUiAsync before touching bindings or raising requests.
 */
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.Feedback;
using NorveVia.Ksde.UI.Ipm.Services;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.Confirmations.ProductExit;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Services.Confirmations;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.PromotableVpnProvider;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.VpnProviderMode.EmergencyChange;
using NorveVia.Ksde.UI.Services.VpnProviderMode.FreeModeRevocation;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;
using System.Windows.Input;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    /// <summary>
    /// ViewModel представляющий главное окно
    /// </summary>
    [UiEventStatistics]
    public sealed class MainWindowViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// Source of the navigation items exposed below; it is activated and deactivated together
        /// with this view model.
        /// </summary>
        private readonly NavigationViewModel _navigationViewModel;
        private readonly MainWindowElementsStateService _mainWindowElementsStateService;
        private readonly SellingButtonsVisibilityService _sellingButtonsVisibilityService;
        private readonly IpmNewsProvider _ipmNewsProvider;
        private readonly InitializationService _initializationService;
        private readonly LicenseStateService _licenseStateService;
        private readonly CodeActivationService _codeActivationService;
        private readonly VpnFeedbackService _feedbackService;
        private readonly ConfirmationRequestFactory _confirmationRequestFactory;
        private readonly ExitConfirmationService _exitConfirmationService;
        private readonly VpnProviderEmergencyChangeLogic _vpnProviderEmergencyChangeLogic;
        private readonly VpnProviderFreeModeRevocationLogic _vpnProviderFreeModeRevocationLogic;
        private readonly StoriesInfoProvider _storiesInfoProvider;
        private readonly PromotableVpnProviderService _promotableVpnProviderService;

        /// <summary>
        /// Raised on the UI thread when the code activation service reports that an activation code
        /// is already linked to an account; the request is built by the confirmation request
        /// factory.
        /// </summary>
        public InteractionRequest<FoundAccountLinkedToActivationCodeViewModel> FoundAccountLinkedToActivationCodeNotification { get; } = new();
        /// <summary>
        /// Raised only while the emergency change logic is Active at step
        /// PremiumToPremiumWithKillSwitchOnNotification; its IsRaised flag keeps a second request
        /// from stacking on an open one.
        /// </summary>
        public InteractionRequest<VpnProviderEmergencyChangeNotificationViewModel> VpnProviderEmergencyChangeNotification { get; } = new();

        /// <summary>
        /// Запрос подтверждения выхода из продукта.
        /// </summary>
        public InteractionRequest ExitProductConfirmationRequst { get; } = new();

        /// <summary>
        /// Запрос на показ сообщения о фидбеке.
        /// </summary>
        public InteractionRequest ShowFeedbackDetailNotification { get; } = new();

        /// <summary>
        /// Запрос на показ сообщения о переходе из бесплатного режима без ограничения трафика в обычный бесплатный режим. 
        /// </summary>
        public InteractionRequest FreeModeRevocationNotification { get; } = new();

        /// <summary>
        /// Each dependency except viewLauncher is checked by Guard and stored, so a null one throws
        /// here. viewLauncher is not stored; the ActivateCodeCommand lambda captures it.
        /// </summary>
        public MainWindowViewModel(
            SellingButtonsVisibilityService sellingButtonsVisibilityService,
            IpmNewsProvider ipmNewsProvider,
            InitializationService initializationService,
            LicenseStateService licenseStateService,
            CodeActivationService codeActivationService,
            ConfirmationRequestFactory confirmationRequestFactory,
            NavigationViewModel navigationViewModel,
            ViewLauncher viewLauncher,
            MainWindowElementsStateService mainWindowElementsStateService,
            VpnFeedbackService feedbackService,
            ExitConfirmationService exitConfirmationService,
            VpnProviderEmergencyChangeLogic vpnProviderEmergencyChangeLogic,
            VpnProviderFreeModeRevocationLogic vpnProviderFreeModeRevocationLogic,
            StoriesInfoProvider storiesInfoProvider,
            PromotableVpnProviderService promotableVpnProviderService) : base(TraceComponents.MainWindow)
        {
            _sellingButtonsVisibilityService = Guard.EnsureArgumentIsNotNull(sellingButtonsVisibilityService, nameof(sellingButtonsVisibilityService));
            _ipmNewsProvider = Guard.EnsureArgumentIsNotNull(ipmNewsProvider, nameof(ipmNewsProvider));
            _initializationService = Guard.EnsureArgumentIsNotNull(initializationService, nameof(initializationService));
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            _codeActivationService = Guard.EnsureArgumentIsNotNull(codeActivationService, nameof(codeActivationService));
            _confirmationRequestFactory = Guard.EnsureArgumentIsNotNull(confirmationRequestFactory, nameof(confirmationRequestFactory));
            _navigationViewModel = Guard.EnsureArgumentIsNotNull(navigationViewModel, nameof(navigationViewModel));
            _mainWindowElementsStateService = Guard.EnsureArgumentIsNotNull(mainWindowElementsStateService, nameof(mainWindowElementsStateService));
            _feedbackService = Guard.EnsureArgumentIsNotNull(feedbackService, nameof(feedbackService));
            _exitConfirmationService = Guard.EnsureArgumentIsNotNull(exitConfirmationService, nameof(exitConfirmationService));
            _vpnProviderEmergencyChangeLogic = Guard.EnsureArgumentIsNotNull(vpnProviderEmergencyChangeLogic, nameof(vpnProviderEmergencyChangeLogic));
            _vpnProviderFreeModeRevocationLogic = Guard.EnsureArgumentIsNotNull(vpnProviderFreeModeRevocationLogic, nameof(vpnProviderFreeModeRevocationLogic));
            _storiesInfoProvider = Guard.EnsureArgumentIsNotNull(storiesInfoProvider, nameof(storiesInfoProvider));
            _promotableVpnProviderService = Guard.EnsureArgumentIsNotNull(promotableVpnProviderService, nameof(promotableVpnProviderService));

            // The closing command only tells the emergency change logic that the window closed; it
            // does not unsubscribe anything, which is left to Deactivate.
            OnClosingCommand = new DelegateCommand(OnClosing);
            // viewLauncher is checked only when the command runs, so a null launcher throws on the
            // button click rather than during construction. The false argument is passed unchanged
            // to ShowCodeActivationView.
            ActivateCodeCommand = new DelegateCommand(() => Guard.EnsureArgumentIsNotNull(viewLauncher, nameof(viewLauncher)).ShowCodeActivationView(false));
        }

        /// <summary>
        /// Элемент навигации дашборда главного окна
        /// </summary>
        public IMainWindowNavigationItem DashboardNavigation => _navigationViewModel.DashboardNavigationItem;

        /// <summary>
        /// Элемент навигации настроек в главном окне
        /// </summary>
        public IMainWindowNavigationItem SettingsNavigation => _navigationViewModel.SettingsNavigationItem;

        /// <summary>
        /// Элемент навигации поддержки в главном окне.
        /// </summary>
        public IMainWindowNavigationItem SupportNavigation => _navigationViewModel.SupportNavigationItem;

        /// <summary>
        /// Элемент навигации вперёда вPaywall
        /// </summary>
        public IMainWindowNavigationItem PaywallNavigation => _navigationViewModel.PaywallNavigationItem;

        /// <summary>
        /// Элемент навигации вперёд в профиль
        /// </summary>
        public IMainWindowNavigationItem ProfileNavigation => _navigationViewModel.ProfileNavigationItem;

        /// <summary>
        /// Элемент навигации вперёд в новости
        /// </summary>
        public IMainWindowNavigationItem NewsNavigation => _navigationViewModel.NewsListNavigationItem;

        /// <summary>
        /// Элемент навигации на страницу просмотра устройств.
        /// </summary>
        public IMainWindowNavigationItem MultideviceNavigation => _navigationViewModel.MultideviceNavigationItem;

        /// <summary>
        /// Команда, вызываемая при закрытии окна
        /// </summary>
        public ICommand OnClosingCommand { get; }
        
        /// <summary>
        /// Команда, вызываемая при нажатии на кнопку активации кода
        /// </summary>
        public ICommand ActivateCodeCommand { get; }

        /// <summary>
        /// Доступность окна для ввода кода активации
        /// </summary>
        public bool IsActivationAvailable => _licenseStateService.IsInitialized && _licenseStateService.LicenseType.IsEligibleForCodeActivation() && _mainWindowElementsStateService.IsActivationButtonVisible;

        /// <summary>
        /// Доступность ссылки на Paywall
        /// </summary>
        public bool IsPaywallAvailable => IsLimited && !_sellingButtonsVisibilityService.ShouldHideBuyButtons;

        // Статусные свойства, которые может захотеть UI
        public bool IsInitialized => _initializationService.IsInitialized;
        /// <summary>
        /// IsPaywallAvailable is built on this flag, so every handler that raises IsLimited also
        /// raises IsPaywallAvailable.
        /// </summary>
        public bool IsLimited => _licenseStateService.LicenseType.IsLimitedMode;

        /// <summary>
        /// True if either source has content. For example, zero IPM news with stories available
        /// still gives true. The flag is refreshed from news events, stories events and readiness
        /// changes.
        /// </summary>
        public bool HasNews => _storiesInfoProvider.AreStoriesAvailable || _ipmNewsProvider.NewsCount > 0;
        public bool HasUnreadNews => _ipmNewsProvider.HasUnreadNews;

        /// <summary>
        /// <see cref="IActivationAware.Activate"/>
        /// </summary>
        public void Activate()
        {
            // Handlers are attached before the current state is read. Anything that changes after
            // this point arrives through an event, and anything already set is caught by the
            // direct checks that follow.
            Tracer.TraceInformation("Activate main window");
            _mainWindowElementsStateService.StateChanged += MainWindowElementsStateChanged;
            _initializationService.InitializationStateChanged += OnReadinessStateChanged;
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            _codeActivationService.ActivationCodeAlreadyLinkedToAccountEvent += OnActivationCodeAlreadyLinkedToAccount;
            // The readiness handler is attached first, so an InitializationStateChanged raised by
            // this retry reaches OnReadinessStateChanged.
            _initializationService.RetryInitialization();
            _ipmNewsProvider.Changed += OnNewsCountChanged;
            _ipmNewsProvider.ReadStateChanged += OnNewsCountChanged;
            // The news values may have changed while the window was inactive, so both flags are
            // re-raised right after the subscription.
            UpdateNews();
            _exitConfirmationService.OnExitConfirmationRequested += ShowExitConfirmation;
            // A confirmation requested before activation is read from PendingConfirmation. Later
            // requests come through OnExitConfirmationRequested, which is already attached.
            ProcessPendingExitConfirmation();
            _vpnProviderEmergencyChangeLogic.VpnProviderEmergencyChangeLogicStepChanged += OnVpnProviderEmergencyChangeLogicStepChanged;
            // The logic may already be at the notifying step.
            // ShowVpnProviderEmergencyChangeNotificationIfNecessary checks IsRaised, so the event
            // path and this direct check do not raise the request twice.
            ShowVpnProviderEmergencyChangeNotificationIfNecessary();
            // Called after the step handler is attached, so a step change triggered by this call
            // reaches OnVpnProviderEmergencyChangeLogicStepChanged.
            _vpnProviderEmergencyChangeLogic.OnMainWindowActivated();
            _vpnProviderFreeModeRevocationLogic.RevocationStarted += OnFreeModeRevocationStarted;
            _vpnProviderFreeModeRevocationLogic.RevocationCompleted += OnFreeModeRevocationCompleted;
            // Covers a revocation that started before activation; RevocationStarted, attached just
            // above, covers one that starts later.
            ShowFreeModeRevocationNotificationIfNeeded();
            _feedbackService.EventsSubscription.OnActiveTriggerChangedEvent += OnActiveFeedbackTriggerChanged;
            _feedbackService.ShowFeedbackDetailHandler += OnShowFeedbackDetailRequested;
            // Если фидбек-триггер уже активен на вызов процедуры показа, то требуется вызвать показ уведомления.
            if (_feedbackService.GetActiveTrigger() is VpnFeedbackTrigger.ShowFeedback)
            {
                // The trigger's change event fired before this subscription, so an already active
                // ShowFeedback trigger is handled here. ShowFeedbackDetail is expected to come
                // back through ShowFeedbackDetailHandler, which is now attached.
                Tracer.TraceInformation("Show feedback from main window due to trigger being active");
                _feedbackService.ShowFeedbackDetail();
            }
            _storiesInfoProvider.StoriesInfoChanged += OnStoriesInfoChanged;
            _navigationViewModel.Activate();

            // Computed properties are not raised while the window is inactive, so all bindings are
            // refreshed once every source is connected.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// <see cref="IActivationAware.Deactivate"/>
        /// </summary>
        public void Deactivate()
        {
            // Unsubscribes in the same pairs that Activate subscribes. No pending state is read
            // here.
            Tracer.TraceInformation("Deactivate main window");
            _mainWindowElementsStateService.StateChanged -= MainWindowElementsStateChanged;
            _initializationService.InitializationStateChanged -= OnReadinessStateChanged;
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;
            _codeActivationService.ActivationCodeAlreadyLinkedToAccountEvent -= OnActivationCodeAlreadyLinkedToAccount;
            _ipmNewsProvider.Changed -= OnNewsCountChanged;
            _ipmNewsProvider.ReadStateChanged -= OnNewsCountChanged;
            _exitConfirmationService.OnExitConfirmationRequested -= ShowExitConfirmation;
            _vpnProviderEmergencyChangeLogic.VpnProviderEmergencyChangeLogicStepChanged -= OnVpnProviderEmergencyChangeLogicStepChanged;
            // Counterpart of OnMainWindowActivated. The free-mode revocation logic has no matching
            // call; only its handlers are removed.
            _vpnProviderEmergencyChangeLogic.OnMainWindowDeactivated();
            _feedbackService.EventsSubscription.OnActiveTriggerChangedEvent -= OnActiveFeedbackTriggerChanged;
            _feedbackService.ShowFeedbackDetailHandler -= OnShowFeedbackDetailRequested;
            _vpnProviderFreeModeRevocationLogic.RevocationStarted -= OnFreeModeRevocationStarted;
            _vpnProviderFreeModeRevocationLogic.RevocationCompleted -= OnFreeModeRevocationCompleted;
            _storiesInfoProvider.StoriesInfoChanged -= OnStoriesInfoChanged;
            _navigationViewModel.Deactivate();
        }

        /// <summary>
        /// Both the IPM Changed and ReadStateChanged events land here, because each can change
        /// HasNews or HasUnreadNews.
        /// </summary>
        private void OnNewsCountChanged(object? sender, EventArgs args)
        {
            Tracer.TraceInformation("News count changed");
            UpdateNews();
        }

        /// <summary>
        /// Only notifies bindings. The values are read again from the providers when the UI asks
        /// for them.
        /// </summary>
        private void UpdateNews()
        {
            RaisePropertyChanged(nameof(HasUnreadNews));
            RaisePropertyChanged(nameof(HasNews));
        }

        /// <summary>
        /// The state argument is ignored; the affected properties are re-raised on the UI thread so
        /// the view reads fresh values from the services.
        /// </summary>
        private void OnReadinessStateChanged(ReadinessState state)
        {
            InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(IsInitialized));
                RaisePropertyChanged(nameof(HasNews));
                RaisePropertyChanged(nameof(IsPaywallAvailable));
            });
        }

        /// <summary>
        /// Both the old and new license types are ignored. All three properties read the license
        /// state service directly, so raising them is enough.
        /// </summary>
        private void OnLicenseInfoChanged(BaseLicenseType _, BaseLicenseType __)
        {
            RaisePropertyChanged(nameof(IsLimited));
            RaisePropertyChanged(nameof(IsActivationAvailable));
            RaisePropertyChanged(nameof(IsPaywallAvailable));
        }

        /// <summary>
        /// Only IsActivationAvailable depends on the elements state service, through
        /// IsActivationButtonVisible.
        /// </summary>
        private void MainWindowElementsStateChanged(object? sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsActivationAvailable));
        }

        /// <summary>
        /// The event may arrive off the UI thread, so raising the interaction request is posted to
        /// the UI thread.
        /// </summary>
        private void OnActivationCodeAlreadyLinkedToAccount(object? sender, ActivationCodeAlreadyLinkedToAccountEventArgs args)
        {
            Executers.InUiAsync(() =>
            {
                RaiseFoundAccountLinkedToActivationCodeNotification(args);
            });
        }

        /// <summary>
        /// Обработать отложенный запрос на показ подтверждения выхода из продукта после запуска из галочки в установщике.
        /// </summary>
        private void ProcessPendingExitConfirmation()
        {
            // Holds a reason only when an exit confirmation was requested before this window
            // subscribed; with no value, nothing is shown.
            var exitConfirmationReason = _exitConfirmationService.PendingConfirmation;
            if (exitConfirmationReason.HasValue)
            {
                ShowExitConfirmation(exitConfirmationReason.Value);
            }
        }

        /// <summary>
        /// Показать подтверждения выхода из продукта.
        /// </summary>
        private void ShowExitConfirmation(ExitProductConfirmationReason reason)
        {
            // The request is created, raised and marked as shown inside one UI-thread callback.
            // SetConfirmationShown therefore runs only after Raise has been called.
            Executers.InUiAsync(() =>
            {
                var notification = _confirmationRequestFactory.CreateExitProductConfirmation(reason);
                ExitProductConfirmationRequst.Raise(notification);
                _exitConfirmationService.SetConfirmationShown();
            });
        }

        /// <summary>
        /// Used both by the service's ShowFeedbackDetailHandler and by the trigger handler below.
        /// Each call raises a new request, with no IsRaised check.
        /// </summary>
        private void OnShowFeedbackDetailRequested(object? sender, EventArgs args)
        {
            Executers.InUiAsync(() =>
            {
                var request = _confirmationRequestFactory.CreateFeedbackDetailRequest();
                ShowFeedbackDetailNotification.Raise(request);
            });
        }

        /// <summary>
        /// Обработчик события об изменении состояния необходимости показа формы фидбека.
        /// </summary>
        private void OnActiveFeedbackTriggerChanged(VpnFeedbackTrigger newActiveTrigger)
        {
            // Any other trigger value is ignored. Switching to ShowFeedback opens the same detail
            // request as an explicit show call.
            if (VpnFeedbackTrigger.ShowFeedback == newActiveTrigger)
            {
                OnShowFeedbackDetailRequested(this, EventArgs.Empty);
            }
        }

        private void RaiseFoundAccountLinkedToActivationCodeNotification(ActivationCodeAlreadyLinkedToAccountEventArgs args)
        {
            var request = _confirmationRequestFactory.CreateFoundAccountLinkedToActivationCodeRequest(args);
            FoundAccountLinkedToActivationCodeNotification.Raise(request);
        }

        /// <summary>
        /// The step and switch info arguments are ignored; the check reads the logic's current
        /// State and Step instead.
        /// </summary>
        private void OnVpnProviderEmergencyChangeLogicStepChanged(VpnProviderEmergencyChangeLogicStep step, Option<VpnProviderForcedSwitchInfo> switchInfo)
        {
            ShowVpnProviderEmergencyChangeNotificationIfNecessary();
        }

        /// <summary>
        /// State and Step are read inside the UI callback, at execution time rather than when the
        /// event fired. A step that has moved on by then does not raise the notification.
        /// </summary>
        private void ShowVpnProviderEmergencyChangeNotificationIfNecessary()
        {
            Executers.InUiAsync(() =>
            {
                var step = _vpnProviderEmergencyChangeLogic.Step;
                if (_vpnProviderEmergencyChangeLogic.State is VpnProviderEmergencyChangeLogicState.Active
                    && step is VpnProviderEmergencyChangeLogicStep.PremiumToPremiumWithKillSwitchOnNotification
                    && !VpnProviderEmergencyChangeNotification.IsRaised)
                {
                    RaiseVpnProviderEmergencyChangeNotification();
                }
            });
        }

        /// <summary>
        /// Must run on the UI thread; its only caller invokes it from the InUiAsync callback above.
        /// </summary>
        private void RaiseVpnProviderEmergencyChangeNotification()
        {
            var request = _confirmationRequestFactory.CreateVpnProviderEmergencyChangeNotification();
            VpnProviderEmergencyChangeNotification.Raise(request);
        }

        /// <summary>
        /// Вызывается при закрытии окна
        /// </summary>
        private void OnClosing()
        {
            // The logic is told only about closing; deactivation is reported separately through
            // OnMainWindowDeactivated.
            _vpnProviderEmergencyChangeLogic.OnMainWindowClosed();
        }

        /// <summary>
        /// Runs during Activate. The notification needs a promoted VPN provider, so the provider is
        /// requested asynchronously, and RaiseFreeModeRevocationNotification is passed as the
        /// callback that receives the resulting mode.
        /// </summary>
        private void ShowFreeModeRevocationNotificationIfNeeded()
        {
            if (_vpnProviderFreeModeRevocationLogic.IsFreeModeRevocationInProgressAndNotConfirmed())
            {
                Tracer.TraceInformation("It is a free mode revocation scenario. Need to update a promoted vpn provider and show a free mode notificaiton.");
                _promotableVpnProviderService.RequestVpnProviderAsync(RaiseFreeModeRevocationNotification);
            }
            else
            {
                Tracer.TraceInformation("It is not a free mode revocation scenario. No need to show a free mode notificaiton.");
            }
        }

        /// <summary>
        /// Same provider request as during activation, for a revocation that starts while the
        /// window is active.
        /// </summary>
        private void OnFreeModeRevocationStarted()
        {
            Tracer.TraceInformation("Recieved the RevocationStarted event. Need to update a promoted vpn provider and show a free mode notificaiton.");
            _promotableVpnProviderService.RequestVpnProviderAsync(RaiseFreeModeRevocationNotification);
        }

        /// <summary>
        /// Closes the revocation notification on the UI thread. Because Activate does not check for
        /// a completed revocation, this path applies only while the window is active.
        /// </summary>
        private void OnFreeModeRevocationCompleted()
        {
            InUiAsync(() =>
            {
                Tracer.TraceInformation("Recieved the RevocationCompleted event. Need to hide a free mode revocation notification.");
                FreeModeRevocationNotification.Close();
            });
        }

        /// <summary>
        /// Invoked by the promotable provider service with the requested mode. If the mode has no
        /// provider, the notification is skipped and only a trace is written.
        /// </summary>
        private void RaiseFreeModeRevocationNotification(VpnProviderMode mode)
        {
            if (!mode.VpnProvider.HasValue)
            {
                Tracer.TraceInformation("Can't show a free mode notification cause vpn provider is null.");
                return;
            }
            // Runs through the UI thread because the provider callback may arrive on another
            // thread; the provider value was already checked above.
            InUiAsync(() =>
            {
                var request = _confirmationRequestFactory.CreateFreeModeRevocationNotification(mode.VpnProvider.Value);
                FreeModeRevocationNotification.Raise(request);
            });
        }

        /// <summary>
        /// Обработчик события обновления информации об Историях
        /// </summary>
        private void OnStoriesInfoChanged(object? sender, EventArgs args)
        {
            // Stories feed into HasNews, so a stories change refreshes the same news flags as an
            // IPM news change, on the UI thread.
            InUiAsync(() =>
            {
                Tracer.TraceInformation("Recieved the StoriesInfoChanged event.");
                UpdateNews();
            });
        }
    }
}
