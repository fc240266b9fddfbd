/*
 * Shows the license status on the dashboard and supplies the commands its licensing buttons run.
 * Most properties read the license state service's LicenseType on every get, so they always
 * reflect the service and hold no copy. Only DashboardLicensingState and LicenseCommand are
 * stored, and only RecalculateState updates them; RaiseAllPropertiesChanged then makes bindings
 * read the live properties again. Refresh first asks the license type to refresh its state and
 * then recalculates. Activate and Deactivate are passed on to the bundle information behavior.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Common.Behaviors;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    [UiEventStatistics]
    public sealed class DashboardLicensingViewModel : BaseViewModel, IActivationAware
    {
        #region Constructor

        /// <summary>
        /// Each dependency is checked by Guard.EnsureArgumentIsNotNull in the constructor, and its
        /// return value is what gets stored.
        /// </summary>
        private readonly SellingButtonsVisibilityService _sellingButtonsVisibilityService;
        private readonly LicenseStateService _licenseStateService;
        private readonly UcpService _ucpService;
        private readonly ViewLauncher _viewLauncher;
        private readonly UrlLauncher _purchaseUrlLauncher;
        private readonly ILicenseCommandFactory _licenseCommandFactory;

        public DashboardLicensingViewModel(
            SellingButtonsVisibilityService sellingButtonsVisibilityService,
            ILicenseCommandFactory licenseCommandFactory,
            LicenseStateService licenseStateService,
            UrlLauncher purchaseUrlLauncher,
            ViewLauncher viewLauncher,
            UcpService ucpService,
            ZennonixBundleInformationBehavior zennonixBundleInformationBehavior)
            : base(TraceComponents.MainWindow)
        {
            _sellingButtonsVisibilityService = Guard.EnsureArgumentIsNotNull(sellingButtonsVisibilityService, nameof(sellingButtonsVisibilityService));
            _licenseCommandFactory = Guard.EnsureArgumentIsNotNull(licenseCommandFactory, nameof(licenseCommandFactory));
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            _purchaseUrlLauncher = Guard.EnsureArgumentIsNotNull(purchaseUrlLauncher, nameof(purchaseUrlLauncher));
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService, nameof(ucpService));

            ZennonixBundleInformationBehavior = Guard.EnsureArgumentIsNotNull(zennonixBundleInformationBehavior, nameof(zennonixBundleInformationBehavior));

            // DashboardLicensingState has not been assigned yet, so the first LicenseCommand is
            // built from its initial default value and stays that way until RecalculateState runs.
            InitializeCommands();
        }

        #endregion

        #region Properties

        public ICommand ShowLicenseCommand { get; private set; }

        public ICommand BuyCommand { get; private set; }

        public ICommand RenewCommand { get; private set; }

        public ICommand ConnectToBrinenoCommand { get; private set; }

        public ICommand ActivateCodeCommand { get; private set; }

        public ICommand LicenseCommand { get; private set; }

        /// <summary>
        /// A snapshot taken by RecalculateState, unlike LicenseState below, which reads the service
        /// on every get; the two can differ between recalculations.
        /// </summary>
        private LicenseState _dashboardLicensingState;

        public LicenseState DashboardLicensingState
        {
            get => _dashboardLicensingState;
            private set
            {
                // An unchanged value returns early, so it is neither traced nor raised as a
                // change.
                if (_dashboardLicensingState == value)
                {
                    return;
                }

                Tracer.TraceInformation($"Dashboard licensing state: {value}");

                _dashboardLicensingState = value;

                RaisePropertyChanged(nameof(DashboardLicensingState));
            }
        }

        public bool IsLimited => _licenseStateService.LicenseType.IsLimitedMode;

        public bool IsInGrace => _licenseStateService.LicenseType.IsInGrace;

        /// <summary>
        /// Returns -1 whenever the license is not in grace, without asking the license type.
        /// </summary>
        public int DaysTillEndOfGrace => IsInGrace ? _licenseStateService.LicenseType.DaysTillEndOfGrace : -1;

        /// <summary>
        /// True only while in grace and with zero or fewer days left; outside grace
        /// DaysTillEndOfGrace is -1, but IsInGrace already makes this false.
        /// </summary>
        public bool EndOfGraceToday => IsInGrace && DaysTillEndOfGrace <= 0;

        public int DaysTillLicenseExpiration => _licenseStateService.LicenseType.DaysTillExpiration;

        /// <summary>
        /// For an int this is true only at exactly 0. With 3 days left it is false, and with -2
        /// (already expired) it is also false.
        /// </summary>
        public bool LicenseExpiresToday => 0 <= DaysTillLicenseExpiration && DaysTillLicenseExpiration < 1;

        public bool IsLicenseAvailable => _licenseStateService.IsInitialized;

        public bool IsConnectedToBrineno => _ucpService.IsRegistered;

        public LicenseState LicenseState => _licenseStateService.LicenseType.LicenseState;

        public bool IsSubscriptionCanceled => _licenseStateService.LicenseType.IsSubscriptionCanceled;

        public bool ShowDeviceLimitReached => _licenseStateService.LicenseType.LicenseState == LicenseState.DeviceLimitReached;

        public bool ShowDetachedFromLicense => _licenseStateService.LicenseType.LicenseState == LicenseState.DetachedFromLicense;

        public bool HideSellingButtons => _sellingButtonsVisibilityService.ShouldHideBuyButtons;

        public ZennonixBundleInformationBehavior ZennonixBundleInformationBehavior { get; }
        #endregion

        #region IActivationAware

        public void Activate()
        {
            ZennonixBundleInformationBehavior.Activate();
        }

        public void Deactivate()
        {
            ZennonixBundleInformationBehavior.Deactivate();
        }

        #endregion

        #region Public methods

        public void Refresh()
        {
            Tracer.TraceInformation($"{nameof(DashboardLicensingViewModel)}.{nameof(Refresh)}");

            _licenseStateService.LicenseType.RefreshLicenseState();

            RecalculateState();
        }

        public void RecalculateState()
        {
            Tracer.TraceInformation($"{nameof(DashboardLicensingViewModel)} recalculating state, old state: {DashboardLicensingState}");

            // The state must be stored before GetLicenseCommand runs, because the factory is given
            // DashboardLicensingState.
            DashboardLicensingState = GetDashboardLicensingState();
            // The property setter is private and raises nothing itself; the
            // RaiseAllPropertiesChanged that follows is what tells bindings about the new command.
            LicenseCommand = GetLicenseCommand();
            RaiseAllPropertiesChanged();

            Tracer.TraceInformation($"{nameof(DashboardLicensingViewModel)} recalculating state, new state: {DashboardLicensingState}");
        }

        #endregion

        #region Private methods

        private void InitializeCommands()
        {
            ShowLicenseCommand = new DelegateCommand(_viewLauncher.ShowLicense);

            BuyCommand = new DelegateCommand(_viewLauncher.ShowPaywall);

            RenewCommand = new DelegateCommand(() =>
            {
                // Passes the string "MainWindow" produced by nameof.
                _purchaseUrlLauncher.LaunchRenewUrl(nameof(MainWindow));
            });

            ConnectToBrinenoCommand = new DelegateCommand(_viewLauncher.ShowUcpLoginView);
            ActivateCodeCommand = new DelegateCommand(() => _viewLauncher.ShowCodeActivationView());

            // The other commands are built once, but this one is rebuilt on every RecalculateState
            // to match the current state.
            LicenseCommand = GetLicenseCommand();

            Tracer.TraceInformation("Initialize dashboard licensing commands complete");
        }

        private ICommand GetLicenseCommand()
        {
            // The factory picks the command from the stored state, not the live one, so it only
            // changes after a recalculation.
            return _licenseCommandFactory.GetLicenseCommand(DashboardLicensingState, actItem: nameof(MainWindow));
        }

        private LicenseState GetDashboardLicensingState()
        {
            return _licenseStateService.LicenseType.LicenseState;
        }

        #endregion
    }
}
