/*
 * Prepares the state and commands for the cannot-establish-connection balloon from its payload. It
 * computes region availability, a UI location for the failed location, the failure reason, whether
 * the licence button appears, and a split-tunneling hint. DontAskAgain is bound to the user
 * setting that FilteringNotificationWindowController checks for NationalLawsProhibition. Most
 * commands resolve their services through factory delegates when executed. ShowSettingsCommand is
 * the exception: it calls viewLauncher() during construction, and the licence command's action is
 * fixed at construction.
 */
using System;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Settings.ViewModel;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Ksde.UI.Extensions;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class CannotEstablishVpnConnectionViewModel : BalloonNotificationViewModel<CannotEstablishVpnConnectionEventData>
    {
        /// <summary>
        /// The controller is created only on the first Retry, and at most once per view model.
        /// </summary>
        private readonly Lazy<IVpnConnectionController> _vpnConnectionController;
        private readonly RegionPagesService _regionPagesService;
        private readonly UserSettingsStorage _userSettingsStorage;

        public CannotEstablishVpnConnectionViewModel(
            SellingButtonsVisibilityService sellingButtonsVisibilityService,
            BalloonNotification balloonNotification,
            LocationsInfoProvider locationsInfoProvider,
            RegionPagesService regionPagesService,
            AvailableRegionCheckerService availableRegionCheckerService,
            UserSettingsStorage userSettingsStorage,
            Func<IVpnConnectionController> vpnConnectionController,
            Func<ViewLauncher> viewLauncher,
            Func<ProductUrlProvider> productUrlProvider,
            Func<UrlLauncher> purchaseUrlLauncher)
            : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(sellingButtonsVisibilityService);
            Guard.ArgumentIsNotNull(vpnConnectionController);
            Guard.ArgumentIsNotNull(viewLauncher);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(purchaseUrlLauncher);
            Guard.ArgumentIsNotNull(locationsInfoProvider);
            Guard.ArgumentIsNotNull(userSettingsStorage);

            _regionPagesService = Guard.EnsureArgumentIsNotNull(regionPagesService);
            // Only checked here; it is used once below and not stored.
            Guard.EnsureArgumentIsNotNull(availableRegionCheckerService);

            _vpnConnectionController = new Lazy<IVpnConnectionController>(vpnConnectionController);

            IsRegionAvailable = Data.Location.IsRegionAvailable();

            // Pairs the payload's location with the generic connection purpose to look up the UI
            // location info.
            var currentLocation = new SettingsLocation
            {
                OutLocation = Data.Location,
                ContentService = Option.Some(ConnectionPurpose.Generic.Id),
            };

            UiRegion = availableRegionCheckerService.GetOrCreateUiLocationInfo(currentLocation);

            Reason = Data.Reason;

            // When buy buttons must be hidden this is false whatever the payload allows.
            IsRemoveLicenseRestrictionButtonVisible =
                !sellingButtonsVisibilityService.ShouldHideBuyButtons &&
                Data.IsBuyRenewLicenseAllowed;

            // True only for LanProtectionFail while split tunneling is on.
            IsPossibleSplitTunnelingError = Reason == ConnectionStateReason.LanProtectionFail && Data.SplitTunnelingMode;

            BalloonTracer.TraceInformation($"Cannot establish VPN connection. Reason = {Reason}");

            _userSettingsStorage = userSettingsStorage;

            // Must stay after IsRemoveLicenseRestrictionButtonVisible is set, because the licence
            // command picks its action from that value.
            InitializeCommands(viewLauncher, productUrlProvider, purchaseUrlLauncher);
        }

        public UiLocationInfo UiRegion { get; }

        public bool IsRegionAvailable { get; }

        public ConnectionStateReason Reason { get; }

        public bool IsRemoveLicenseRestrictionButtonVisible { get; }

        public bool IsPossibleSplitTunnelingError { get; }

        public ICommand DnsSettingsCommand { get; private set; }

        public ICommand Retry { get; private set; }

        public ICommand EndOfLifeDetails { get; private set; }

        public ICommand ShowSettingsCommand { get; private set; }

        public ICommand ChooseRegionCommand { get; private set; }

        public ICommand CannotEstablishVpnConnectionOnLicenseChangedCommand { get; private set; }

        public ICommand OpenSplitTunnelingSettingsCommand { get; private set; }

        public ICommand OpenFeatureDetailCommand { get; private set; }

        /// <summary>
        /// Reads and writes the stored user setting directly, with no local copy.
        /// </summary>
        public bool DontAskAgain
        {
            get { return _userSettingsStorage.HidePrivateBrowsingAndAntiBannerAreUnavaliablePopUp; }
            set { _userSettingsStorage.HidePrivateBrowsingAndAntiBannerAreUnavaliablePopUp = value; }
        }

        private void InitializeCommands(
            Func<ViewLauncher> viewLauncher,
            Func<ProductUrlProvider> productUrlProvider,
            Func<UrlLauncher> purchaseUrlLauncher)
        {
            OpenFeatureDetailCommand = new DelegateCommand(() => viewLauncher().ShowSettings());

            DnsSettingsCommand = new DelegateCommand(() => viewLauncher().ShowSettings(SettingsScenario.ShowDnsSettings));

            // Requests the connection to the UiRegion location first, then brings up the main
            // window.
            Retry = new DelegateCommand(
                () =>
                {
                    var controller = _vpnConnectionController.Value;
                    Guard.IsNotNull(controller, "failed to create vpnConnectionController", "controller");
                    BalloonTracer.TraceInformation("retrying connection from balloon");
                    controller.Connect(UiRegion.LocationInfo.Location, ReconnectCondition.IfConditionsSatisfied);

                    var launcher = viewLauncher();
                    Guard.IsNotNull(launcher, "failed to create vpnConnectionController", "launcher");
                    launcher.ShowMainWindow();
                });

            // The end-of-life link is fetched only when the command runs.
            EndOfLifeDetails = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider().GetEndOfLifeLink()));

            // Unlike the other commands, viewLauncher() is called here at construction, and that
            // one instance is used on every execution.
            ShowSettingsCommand = new DelegateCommand(viewLauncher().ShowSettings);

            // The action is chosen once. A visible licence button opens the renewal URL; otherwise
            // the licence view is shown.
            CannotEstablishVpnConnectionOnLicenseChangedCommand = new DelegateCommand(
                IsRemoveLicenseRestrictionButtonVisible
                    ? new Action(() => purchaseUrlLauncher().LaunchRenewUrl("[Balloon]CannotEstablishVpnConnection"))
                    : () => viewLauncher().ShowLicense());

            OpenSplitTunnelingSettingsCommand = new DelegateCommand(() => viewLauncher().ShowSettings(SettingsScenario.ShowSplitTunnelingSettings));

            ChooseRegionCommand = new DelegateCommand(() =>
            {
                // Maps UiRegion to the region page to open.
                var page = _regionPagesService.GetRegionPanelDueToSelectedRegion(UiRegion);
                viewLauncher().ShowRegionSelectionCommonPage(page);
            });
        }
    }
}
