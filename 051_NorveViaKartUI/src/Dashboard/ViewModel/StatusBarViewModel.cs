/*
 * Runs the dashboard status bar's registration and activation-code flow on top of the shared
 * status bar base. The constructor wires commands that start registration, either in an in-app
 * form when a new WebView2 is available or in the default browser, and that apply an activation
 * code through the registration service. The result of applying a code is stored as
 * ActivationError, and editing the code clears it. A notification subscription shows the main
 * window and raises the registration form on an Activate notification, unless the user is already
 * registered or the OS is older than Windows 10. Most dependencies are Lazy and are created only
 * when a command or notification first needs them.
 */
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.Kart.UI.Registration.Services.Statistic;
using NorveVia.Kart.UI.Registration.ViewModel;
using NorveVia.Kart.UI.Registration.ViewModel.Controls;
using NorveVia.Kart.UI.Services.Notifications;
using NorveVia.Kis.UI.Dashboard.ViewModel;
using NorveVia.Kis.UI.Dashboard.ViewModel.Controls;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kart.UI.Tracing;
using RegistrationMessageType = NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Balloons.RegistrationMessageType;

namespace NorveVia.Kart.UI.Dashboard.ViewModel
{
    public sealed class StatusBarViewModel : StatusBarViewModelBase
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Registration, nameof(StatusBarViewModel));

        private string _activationCode;
        private bool _isActivationCodeNeeded;
        /// <summary>
        /// Holds the result of the last applied code. Null means no code has been applied yet or
        /// the code was edited since.
        /// </summary>
        private ActivationResult? _activationResult;
        /// <summary>
        /// Factory that builds a fresh registration control view model for a given trigger. It is
        /// invoked on the UI thread in RaiseRegistrationRequest.
        /// </summary>
        private readonly Func<RegistrationFormTrigger, RegistrationControlViewModel> _registrationRequest;
        private readonly Lazy<IRegistrationService> _registrationService;
        private readonly Lazy<IViewNavigator> _viewNavigator;
        private readonly RegistrationStatisticFacade _registrationStatistic;
        private readonly Lazy<ProductUrlProvider> _productUrlProvider;
        private readonly Lazy<OpenUrlInDefaultBrowser> _openUrlInDefaultBrowser;
        private readonly Lazy<IWebViewBrowserInformationProvider> _webViewBrowserInformationProvider;

        /// <summary>
        /// This field is not Lazy, because the constructor subscribes to its event immediately.
        /// </summary>
        private readonly INotificationsController _notificationsController;

        public StatusBarViewModel(
            IUnifiedInfo unifiedInfo,
            MainWindowVisualStateService mainWindowVisualStateService,
            ProductType productType,
            IProductNameProvider productNameProvider,
            ProductEnvironment productEnvironment,

            Func<RegistrationFormTrigger, RegistrationControlViewModel> registrationRequest,
            Lazy<ProductUrlProvider> productUrlProvider,
            Lazy<OpenUrlInDefaultBrowser> openUrlInDefaultBrowser,
            Lazy<IRegistrationService> registrationService,
            Lazy<IViewNavigator> viewNavigator,
            INotificationsController notificationsController,
            RegistrationStatisticFacade registrationStatistic,
            Lazy<IWebViewBrowserInformationProvider> webViewBrowserInformationProvider)
            : base(unifiedInfo, mainWindowVisualStateService, productType, productNameProvider, productEnvironment)
        {
            _registrationRequest = Guard.EnsureArgumentIsNotNull(registrationRequest, nameof(registrationRequest));
            _registrationService = Guard.EnsureArgumentIsNotNull(registrationService, nameof(registrationService));
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _notificationsController = Guard.EnsureArgumentIsNotNull(notificationsController, nameof(notificationsController));
            _registrationStatistic = Guard.EnsureArgumentIsNotNull(registrationStatistic, nameof(registrationStatistic));
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            _openUrlInDefaultBrowser = Guard.EnsureArgumentIsNotNull(openUrlInDefaultBrowser, nameof(openUrlInDefaultBrowser));
            _webViewBrowserInformationProvider = Guard.EnsureArgumentIsNotNull(webViewBrowserInformationProvider, nameof(webViewBrowserInformationProvider));

            // AlreadyRegistered only reveals the activation code entry, and Deactivate hides it
            // again.
            AlreadyRegistered = new DelegateCommand(() => IsActivationCodeNeeded = true);
            // Register is allowed only while the dashboard reports ComputerSecurityIsAtRisk.
            // ForgetCode below runs the same flow with no condition.
            Register = new ObservableCommand(StartRegistration, () => DashboardStatus == DashboardStatus.ComputerSecurityIsAtRisk);
            // Applying needs the entry to be visible and a code that is not null, empty or
            // whitespace.
            ApplyActivationCode = new ObservableCommand(OnApplyActivationCode, () => IsActivationCodeNeeded && ActivationCode.IsNotNullOrWhiteSpace());
            ForgetCode = new DelegateCommand(StartRegistration);
            // LearnMore and Upgrade open different product URLs and pass this type's name along
            // with the URL.
            LearnMore = new DelegateCommand(() => _openUrlInDefaultBrowser.Value.OpenExternalUrl(_productUrlProvider.Value.KartProtectionDisabled(), GetType().Name));
            Upgrade = new DelegateCommand(() => _openUrlInDefaultBrowser.Value.OpenExternalUrl(_productUrlProvider.Value.KartEndOfLicenseUpdateLinkFromDashboard(), GetType().Name));

            SubscribeOnNotifications(notificationsController);
        }

        public override IDashboardPurchaseButtonViewModel PurchaseButton { get; }

        public ICommand AlreadyRegistered
        {
            get;
        }

        public ICommand ApplyActivationCode
        {
            get;
        }

        public ICommand ForgetCode
        {
            get;
        }

        public ICommand Register
        {
            get;
        }

        public ICommand LearnMore
        {
            get;
        }

        public ICommand Upgrade
        {
            get;
        }

        public bool IsActivationCodeNeeded
        {
            get => _isActivationCodeNeeded;
            private set => this.SetProperty(ref _isActivationCodeNeeded, value);
        }

        public string ActivationCode
        {
            get => _activationCode;
            // Editing the code clears ActivationError. For example, after a failed apply, typing
            // one character makes IsActivationCodeValidOrUndefined true again, which removes the
            // stale error.
            set => this.SetProperty(ref _activationCode, value, () => ActivationError = null);
        }

        public ActivationResult? ActivationError
        {
            get => _activationResult;
            // The derived validity flag depends on this value, so its change is raised explicitly
            // here.
            private set => this.SetProperty(ref _activationResult, value,
                                            () => RaisePropertyChanged(new[] { nameof(IsActivationCodeValidOrUndefined) }));
        }

        /// <summary>
        /// Null gives true, Success gives true, and any other result gives false.
        /// </summary>
        public bool IsActivationCodeValidOrUndefined => ActivationError is null || ActivationError == ActivationResult.Success;

        public override void Deactivate()
        {
            base.Deactivate();
            // Collapses the activation code entry whenever the status bar is deactivated, so it
            // starts hidden the next time.
            IsActivationCodeNeeded = false;
        }

        private void StartRegistration()
        {
            _tracer.TraceInformation("Starting registration");

            // The in-app form is used only when a new WebView2 is available. Otherwise the online
            // registration page is opened with an undefined registration error code.
            if (_webViewBrowserInformationProvider.Value.IsNewWebView2Available)
            {
                RaiseRegistrationRequest(RegistrationFormTrigger.Manually);
            }
            else
            {
                _tracer.TraceInformation("Opening registration page in default browser.");
                _openUrlInDefaultBrowser.Value.OpenExternalUrl(_productUrlProvider.Value.KartRegisterOnline(RegistrationMessageType.RegistrationErrorCodeUndefined), GetType().Name);
            }
        }

        private void OnApplyActivationCode()
        {
            _tracer.TraceMethodInfo("Applying activation code");

            // The guard repeats the command's CanExecute rule, so a blank code fails here even if
            // the command is called directly.
            ActivationError = _registrationService.Value.ApplyActivationCode(Guard.EnsureArgumentIsNotNullOrWhiteSpace(ActivationCode, nameof(ActivationCode)));

            // The message string decides both the statistics error code and whether any statistics
            // are sent.
            string registrationMessage = ActivationError.AsRegistrationMessage();
            RegistrationStatistics formCloseStatistics = new RegistrationStatistics
            {
                ErrorMessage = registrationMessage,
                ErrorCode = RegistrationMessages.GetRegistrationStatisticsErrorCode(registrationMessage),
            };
            // Records that the activation code field was the one filled in on this form.
            formCloseStatistics.FilledFieldIds.Add("activationCode");

            // Statistics are sent only for outcomes other than "CorrectActivationCode" (compared
            // ignoring case), and always with the Auto trigger.
            if (!registrationMessage.Equals("CorrectActivationCode", StringComparison.OrdinalIgnoreCase))
            {
                _registrationStatistic.SendOnFormCloseStatistic(RegistrationFormId.ActivationCodeOnDashboard, RegistrationFormTrigger.Auto, formCloseStatistics);
            }
        }

        private void RaiseRegistrationRequest(RegistrationFormTrigger trigger)
            => Executers.InUiAsync(() => ShowRegistrationRequest.Raise(_registrationRequest(trigger)));

        private void SubscribeOnNotifications(INotificationsController notificationsController)
            => notificationsController.NotificationReceived += WeakEventHandler.Wrap<Action<NotificationType>>(
                eh: OnNotificationReceived,
                cleanup: eh => notificationsController.NotificationReceived -= eh);

        private void OnNotificationReceived(NotificationType notificationType)
        {
            // Only Activate notifications are handled, and every other type is ignored.
            if (notificationType == NotificationType.Activate)
            {
                // The result is nullable. Only true skips the form, so both false and null
                // (unknown) go on to show it.
                bool? isUserRegistered = _registrationService.Value.IsUserRegistered();
                
                if (isUserRegistered == true)
                {
                    _tracer.TraceInformation("User already registered, skip showing registration form");
                    return;
                }
                
                // The form is shown automatically only on Windows 10 or higher, and older systems
                // only trace the skip.
                if (OperatingSystemInfo.IsWin10OrHigher)
                {
                    _tracer.TraceInformation($"Showing registration form because of notification {notificationType}");
                    // The main window is shown first, so that the form raised next appears in a
                    // visible window.
                    _viewNavigator.Value.ShowMainWindow();
                    RaiseRegistrationRequest(RegistrationFormTrigger.Auto);
                }
                else
                {
                    _tracer.TraceMethodInfo("Skip showing registration form on Windows 7/8");
                }
            }
        }
    }
}
