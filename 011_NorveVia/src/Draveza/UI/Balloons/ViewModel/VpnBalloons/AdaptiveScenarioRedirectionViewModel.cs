/*
 * Presents an adaptive-scenario redirection balloon. The redirection site, the current and
 * previous regions, and whether each region is available are read from the payload once in the
 * constructor, so later changes to Data are not reflected. The single command opens the main
 * window.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons
{
	using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
	using IAdaptiveScenarioRedirectionEventData = NorveVia.Platform.NativeInterop.Eka.Ksde.AdaptiveScenarioRedirectionEventData;

	public sealed class AdaptiveScenarioRedirectionViewModel : BalloonNotificationViewModel<IAdaptiveScenarioRedirectionEventData>
	{
		public AdaptiveScenarioRedirectionViewModel(IBalloonNotification balloonNotification, ViewNavigator viewNavigator) : base(balloonNotification)
		{
			RedirectionSite = Data.RedirectionSite;
			Region = Data.CurrentRegion;
			IsRegionAvailable = VpnRegionUtilities.IsRegionAvailable(Region);
			PreviousRegion = Data.PreviousRegion;
			// Availability is computed separately for each region, so the view can show one region
			// as available and the other as not.
			IsPreviousRegionAvailable = VpnRegionUtilities.IsRegionAvailable(PreviousRegion);
			ShowDetails = new DelegateCommand(viewNavigator.ShowMainWindow);
		}

		public string RedirectionSite { get; }

		public string Region { get; }

		public bool IsRegionAvailable { get; }

		public string PreviousRegion { get; }

		public bool IsPreviousRegionAvailable { get; }

		public ICommand ShowDetails { get; }
	}
}
