/*
 * Presents an adaptive-scenario VPN balloon. It passes the site and current region straight from
 * the payload, reports whether that region is available, and offers a command that opens the VPN
 * view.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl
    .Balloons;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
    using IAdaptiveScenarioEventData = NorveVia.Platform.NativeInterop.Eka.Ksde.AdaptiveScenarioEventData;

    public sealed class AdaptiveScenarioBalloonViewModel : BalloonNotificationViewModel<IAdaptiveScenarioEventData>
    {
        public AdaptiveScenarioBalloonViewModel(IBalloonNotification balloonNotification, ViewNavigator viewNavigator) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewNavigator);

            // The VPN view is opened with no purchase scenario, as in the other VPN pop-ups.
            OpenVpnCommand = new DelegateCommand(() => viewNavigator.ShowVpn(EmptyPurchaseScenario.Instance));
        }

        /// <summary>
        /// SiteName comes from the payload member named Data. SiteName, RegionId and
        /// IsRegionAvailable are all recomputed from Data on each read, so VpnRegionUtilities is
        /// called every time IsRegionAvailable is read.
        /// </summary>
        public string SiteName => Data.Data;
        public string RegionId => Data.CurrentRegion;

        public bool IsRegionAvailable => VpnRegionUtilities.IsRegionAvailable(RegionId);

        public ICommand OpenVpnCommand { get; }
    }
}
