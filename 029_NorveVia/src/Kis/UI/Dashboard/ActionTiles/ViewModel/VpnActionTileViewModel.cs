/*
 * Keeps a dashboard tile's three-value state in step with whether the VPN component is installed
 * and connected, and decides where a click on the tile leads. Activate subscribes to the
 * connection and installation-state events and computes the state once, and Deactivate removes
 * both subscriptions, so calls must be balanced to avoid duplicate handlers. Both handlers ignore
 * their payloads and call UpdateState, which re-reads the services and raises a change
 * notification for State. A click sends free-version users to a promo, uninstalled setups to the
 * VPN view, and otherwise starts a background navigation to the component's main window.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.Vpn.Services;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel
{
    public enum VpnActionTileState
    {
        NotInstalled,
        VpnOff,
        VpnOn,
    }

    [UiEventStatistics(Send = Send.Click)]
    [SuppressMessage("FxCopGlobal", "CA1001: Types that own disposable fields should be disposable.")]
    public sealed class VpnActionTileViewModel : ActionTileViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("VpnIntegration");

        /// <summary>
        /// Set while a background navigation started by PrimaryAction is in flight and cleared by
        /// its continuation, so a second click in that time only logs a warning.
        /// </summary>
        private bool _isRunning;

        private readonly ProductType _productType;

        private readonly ViewNavigator _viewNavigator;

        private readonly KsdeFacadeService _ksdeFacadeService;

        private readonly IKsdeUiNavigator _ksdeUiControl;

        private readonly IKsdeInstallationService _ksdeInstallationService;

        private readonly KsdeInstallationStateEventsSubscription _ksdeInstallationStateEventsSubscription;

        public VpnActionTileViewModel(ViewNavigator viewNavigator, KsdeFacadeService ksdeFacadeService, IKsdeInstallationService ksdeInstallationService, KsdeInstallationStateEventsSubscription ksdeInstallationStateEventsSubscription, IKsdeUiNavigator ksdeUiControl, ProductType productType)
        {
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _ksdeFacadeService = Guard.EnsureArgumentIsNotNull(ksdeFacadeService);
            _ksdeInstallationService = Guard.EnsureArgumentIsNotNull(ksdeInstallationService);
            _ksdeInstallationStateEventsSubscription = Guard.EnsureArgumentIsNotNull(ksdeInstallationStateEventsSubscription);
            _ksdeUiControl = Guard.EnsureArgumentIsNotNull(ksdeUiControl);

            _productType = productType;
        }

        /// <summary>
        /// The tile reports enabled whatever its state, and assignments are discarded.
        /// </summary>
        public override bool IsEnabled
        {
            get => true;
            set { }
        }

        /// <summary>
        /// Written only by UpdateState, so it stays at NotInstalled, the enum's zero value, until
        /// Activate runs.
        /// </summary>
        public VpnActionTileState State { get; private set; }

        public override void Activate()
        {
            _ksdeFacadeService.VpnConnectionStateChanged += OnVpnConnectionStateChanged;
            _ksdeInstallationStateEventsSubscription.InstallationStateChangedEvent += OnInstallationStateChanged;
            // Computed here as well as in the handlers, because no event may arrive after
            // subscribing and the tile would otherwise keep its pre-activation value.
            UpdateState();

            Trace.TraceInformation("VpnActionTileViewModel activated");
        }

        public override void Deactivate()
        {
            _ksdeInstallationStateEventsSubscription.InstallationStateChangedEvent -= OnInstallationStateChanged;
            _ksdeFacadeService.VpnConnectionStateChanged -= OnVpnConnectionStateChanged;

            Trace.TraceInformation("VpnActionTileViewModel deactivated");
        }

        /// <summary>
        /// The free-version check comes before the state switch, so free users reach the promo even
        /// when the component is installed.
        /// </summary>
        protected override void PrimaryAction()
        {
            if (_productType.IsFreeVersion())
            {
                Trace.TraceInformation("It's the free verion of the Product. Going to show the Sell Screen");

                _viewNavigator.ShowExtendProtectionPromo(EmptyPurchaseScenario.Instance);
                return;
            }

            switch (State)
            {
                case VpnActionTileState.NotInstalled:
                    _viewNavigator.ShowVpn(EmptyPurchaseScenario.Instance);
                    break;
                // Both VpnOff and VpnOn land here, and the navigation runs on a task so the
                // clicking thread does not wait on Navigate.
                default:
                    if (_isRunning)
                    {
                        Trace.TraceWarning("ksde ui control navigation from VpnActionTileViewModel is already running");
                        break;
                    }

                    _isRunning = true;
                    // ContinueWith without options runs whether the navigation completes or
                    // throws, so the flag is cleared either way.
                    Task.Factory.StartNew(() =>
                    {
                        Trace.TraceInformation("Navigate via ksde ui control from VpnActionTileViewModel");

                        _ksdeUiControl.Navigate(KsdeNavigationTarget.MainWindow);

                        Trace.TraceInformation("Complete navigation via ksde ui control from VpnActionTileViewModel");
                    }).ContinueWith(_ => _isRunning = false);
                    break;
            }
        }

        private void OnInstallationStateChanged(KsdeInstallationState state)
        {
            Trace.TraceInformation($"OnInstallationStateChanged {state}");

            UpdateState();
        }

        private void OnVpnConnectionStateChanged(Option<VpnConectionState> state)
        {
            Trace.TraceInformation("OnVpnConnectionStateChanged");

            UpdateState();
        }

        /// <summary>
        /// Installation takes priority: installed and Connected yields VpnOn, installed with any
        /// other or no status yields VpnOff, and not installed yields NotInstalled whatever the
        /// connection reports.
        /// </summary>
        private void UpdateState()
        {
            KsdeInstallationState installationState = _ksdeInstallationService.GetInstallationState();

            // A missing connection state becomes null, which compares unequal to Connected below
            // and so falls into the VpnOff branch.
            ConnectionState? connectionState = _ksdeFacadeService.ConnectionState.LiftToNullable(cs => cs.Status);
            if (installationState != KsdeInstallationState.Installed)
            {
                State = VpnActionTileState.NotInstalled;
            }
            else if (connectionState == ConnectionState.Connected)
            {
                State = VpnActionTileState.VpnOn;
            }
            else
            {
                State = VpnActionTileState.VpnOff;
            }

            Trace.TraceInformation($"installationState {installationState}; connectionState {connectionState}; State {State}");
            // Raised after every update, even when State kept its previous value.
            RaisePropertyChanged(nameof(State));
        }
    }
}
