/*
 * Hosts the dashboard and swaps between two child view models according to the initialization
 * readiness state. WorkConfigured selects the initialized child and every other state selects the
 * not-initialized one. Each child is created lazily from its factory at most once and then reused.
 * Activate subscribes to initialization, code activation and license events, retries
 * initialization, and then shows the matching child; Deactivate undoes these steps. Event handlers
 * move their work to the UI thread. The notifications view model is started and stopped from two
 * paths, view load/unload and Activate/Deactivate, and a shared flag keeps it from being activated
 * or deactivated twice.
 */
using System;
using System.Windows.Input;
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Services.Confirmations;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    [UiEventStatistics]
    public sealed class DashboardViewModel : BaseViewModel, IActivationAware
    {
        #region Construction
        public DashboardViewModel(
            InitializationService initializationService,
            ViewLauncher viewLauncher,
            NotificationsViewModel notifications,
            DashboardNotificationsController notificationsController,
            Func<InitializedDashboardViewModel> initializedDashboardVmFactory,
            Func<NotInitializedDashboardViewModel> notInitializedDashboardVmFactory,
            CodeActivationService codeActivationService,
            ConfirmationRequestFactory confirmationRequestFactory,
            LicenseStateService licenseStateService,
            VpnProviderModeFacade vpnProviderModeFacade)
            : base(TraceComponents.MainWindow)
        {
            Guard.ArgumentIsNotNull(initializationService, nameof(initializationService));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(notifications, nameof(notifications));
            Guard.ArgumentIsNotNull(notificationsController, nameof(notificationsController));
            Guard.ArgumentIsNotNull(initializedDashboardVmFactory, nameof(initializedDashboardVmFactory));
            Guard.ArgumentIsNotNull(notInitializedDashboardVmFactory, nameof(notInitializedDashboardVmFactory));
            Guard.ArgumentIsNotNull(codeActivationService, nameof(codeActivationService));
            Guard.ArgumentIsNotNull(confirmationRequestFactory, nameof(confirmationRequestFactory));
            Guard.ArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            Guard.ArgumentIsNotNull(vpnProviderModeFacade, nameof(vpnProviderModeFacade));

            _initializationService = initializationService;
            _viewLauncher = viewLauncher;
            _notificationsController = notificationsController;
            _codeActivationService = codeActivationService;
            _confirmationRequestFactory = confirmationRequestFactory;
            _licenseStateService = licenseStateService;
            _vpnProviderModeFacade = vpnProviderModeFacade;
            // Lazy wrappers call each factory only on the first Value access, so a child that is
            // never shown is never created.
            _initializedDashboardVmLazy = new Lazy<InitializedDashboardViewModel>(initializedDashboardVmFactory);
            _notInitializedDashboardVmLazy = new Lazy<NotInitializedDashboardViewModel>(notInitializedDashboardVmFactory);
            OnLoadedCommand = new DelegateCommand(OnLoaded);
            OnUnloadedCommand = new DelegateCommand(OnUnloaded);
            Notifications = notifications;

            // This creates the not-initialized child as a starting value but does not activate it;
            // the first Activate call decides which child becomes active.
            CurrentViewModel = GetViewModelFromState(ReadinessState.WorkNotConfigured);
        }
        #endregion Construction

        #region Properties
        public ICommand OnLoadedCommand { get; }

        public ICommand OnUnloadedCommand { get; }

        public IActivationAware CurrentViewModel { get; set; }

        public NotificationsViewModel Notifications { get; }

        /// <summary>
        /// Set by the view's Loaded and Unloaded commands; Activate uses it to start notifications
        /// only when the view is already loaded.
        /// </summary>
        private bool _isLoaded;

        /// <summary>
        /// Shared by OnLoaded, OnUnloaded, Activate and Deactivate so Notifications.Activate and
        /// Deactivate are called alternately and never twice in a row.
        /// </summary>
        private bool _areNotificationsActivated;

        /// <summary>
        /// Computed on every read. The footer shows only while the initialized child is current and
        /// the license is not an activation-in-progress license.
        /// </summary>
        public bool IsFooterVisible => CurrentViewModel is InitializedDashboardViewModel && !_licenseStateService.LicenseType.IsActivationInProgressLicense;

        private readonly InitializationService _initializationService;

        private readonly ViewLauncher _viewLauncher;
        private readonly DashboardNotificationsController _notificationsController;
        private readonly CodeActivationService _codeActivationService;
        private readonly ConfirmationRequestFactory _confirmationRequestFactory;
        private readonly LicenseStateService _licenseStateService;
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;
        private readonly Lazy<InitializedDashboardViewModel> _initializedDashboardVmLazy;
        private readonly Lazy<NotInitializedDashboardViewModel> _notInitializedDashboardVmLazy;

        #endregion Properties

        #region IActivationAware

        public void Activate()
        {
            Tracer.TraceInformation("Activate dashboard");

            Guard.AssertIsUiThread();

            // The handlers are attached before RetryInitialization, so a readiness change it
            // raises reaches OnReadinessStateChanged.
            _initializationService.InitializationStateChanged += OnReadinessStateChanged;
            _codeActivationService.ActivationComplete += OnCodeActivationComplete;
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;

            if (_isLoaded && !_areNotificationsActivated)
            {
                _areNotificationsActivated = true;
                Notifications.Activate();
            }

            _initializationService.RetryInitialization();

            // When the state's child differs from the current one, ChangeCurrentViewModel has
            // already activated the new child. When it is the same, that child still needs the
            // explicit Activate, so each path activates exactly one child.
            if (!ChangeCurrentViewModel(_initializationService.InitializationState))
            {
                CurrentViewModel.Activate();
            }

            UpdateFooterVisibility();
        }

        public void Deactivate()
        {
            Tracer.TraceInformation("Deactivate dashboard");

            Guard.AssertIsUiThread();

            // These handlers must be removed here with the same delegates used in Activate;
            // otherwise later activations would add them again and each event would run them more
            // than once.
            _initializationService.InitializationStateChanged -= OnReadinessStateChanged;
            _codeActivationService.ActivationComplete -= OnCodeActivationComplete;
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;

            if (_areNotificationsActivated)
            {
                Notifications.Deactivate();
                _areNotificationsActivated = false;
            }

            // Only the current child is deactivated, since a child is active only while it is
            // current.
            CurrentViewModel.Deactivate();
        }

        private void OnCodeActivationComplete(object sender, ActivationCompleteEventArgs args)
        {
            InUiAsync(() =>
            {
                // No failure notification is shown for success or cancellation, or while the
                // failed-activation interaction is already raised. A null interaction request
                // compares as not raised.
                if (args.ResultCode == CodeActivationResult.Success
                    || args.ResultCode == CodeActivationResult.Cancelled
                    || Notifications.ActivationFailedInteractionRequest?.IsRaised == true)
                {
                    return;
                }

                RaiseCodeActivationFailedNotification(args);
            });
        }

        private void OnLicenseInfoChanged(BaseLicenseType _, BaseLicenseType __)
        {
            Executers.InUiAsync(() =>
            {
                // While the VPN provider mode blocks the GUI, license changes do not update the
                // footer.
                if (_vpnProviderModeFacade.IsGuiBlocked)
                {
                    return;
                }

                UpdateFooterVisibility();
            });
        }

        private void UpdateFooterVisibility()
        {
            // IsFooterVisible has no backing field, so raising the change is enough for bindings
            // to re-read it; the trace reads it again to log the current value.
            RaisePropertyChanged(nameof(IsFooterVisible));

            Tracer.TraceInformation($"{nameof(IsFooterVisible)} = {IsFooterVisible}");
        }

        #endregion IActivationAware

        #region Private methods

        private void RaiseCodeActivationFailedNotification(ActivationCompleteEventArgs args)
        {
            Tracer.TraceInformation("Raise code activation failed notification");
            _notificationsController.AddCodeActivationFailedNotification(args.ResultCode);
        }

        private void OnReadinessStateChanged(ReadinessState state)
        {
            InUiAsync(() =>
            {
                ChangeCurrentViewModel(state);
            });
        }

        private bool ChangeCurrentViewModel(ReadinessState state)
        {
            Tracer.TraceInformation($"Readiness state: {state}");

            var readinessViewModel = GetViewModelFromState(state);

            // The comparison is by reference. Because the lazy children are reused, the same
            // readiness bucket always yields the same instance, and the method returns false
            // without side effects.
            if (readinessViewModel == CurrentViewModel)
            {
                return false;
            }

            if (state == ReadinessState.WorkConfigured)
            {
                // The auto-activation view may open only when switching to the WorkConfigured
                // child and the GUI is not blocked by VPN provider mode.
                if (!_vpnProviderModeFacade.IsGuiBlocked)
                {
                    _viewLauncher.ShowAutoActivationViewIfNecessaryAndMainWindowOpened();
                }
            }

            // The old child is deactivated before the new one is activated, and CurrentViewModel
            // changes only after both calls.
            CurrentViewModel.Deactivate();
            readinessViewModel.Activate();
            CurrentViewModel = readinessViewModel;

            RaisePropertyChanged(nameof(CurrentViewModel));
            UpdateFooterVisibility();

            return true;
        }

        private IActivationAware GetViewModelFromState(ReadinessState state)
        {
            // The cast only makes both branches of the conditional the same type; any state other
            // than WorkConfigured maps to the not-initialized child.
            var readinessViewModel = state == ReadinessState.WorkConfigured
                ? _initializedDashboardVmLazy.Value as IActivationAware
                : _notInitializedDashboardVmLazy.Value;

            return readinessViewModel;
        }

        private void OnLoaded()
        {
            Tracer.TraceInformation("Dashboard view loaded");
            _isLoaded = true;
            // This starts notifications on load even before Activate has run; the flag keeps a
            // later Activate from starting them again.
            if (!_areNotificationsActivated)
            {
                _areNotificationsActivated = true;
                Notifications.Activate();
            }
        }

        private void OnUnloaded()
        {
            Tracer.TraceInformation("Dashboard view unloaded, stop processing notifications");
            _isLoaded = false;
            if (_areNotificationsActivated)
            {
                Notifications.Deactivate();
                _areNotificationsActivated = false;
            }
        }

        #endregion
    }
}
