/*
 * Specializes the shared multimedia notification view model for webcam-only use. It passes
 * "webcamEvent" as its event parameter and routes ban and hide actions to the webcam-only methods
 * of WebcamControlManager. Disconnecting casts the controller to IAvStreamAccessControl, just as
 * the combined view model does.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.ViewModel
{
	public sealed class WebcamUsageViewModel : MultimediaNotificationViewModel
	{
		public const string WebcamEventParameter = "webcamEvent";

		/// <summary>
		/// Accepts the IViewNavigator interface, so any navigator implementation can be supplied.
		/// </summary>
		public WebcamUsageViewModel(
			[NotNull] WebcamUsageService service,
			[NotNull] WebcamControlManager manager,
			[NotNull] IViewNavigator viewNavigator,
			[NotNull] ITimesProvider timesProvider,
			[NotNull] IMicControlProcessTerminator processTerminator,
			[NotNull] RegionContextParametersRetriever parametersRetriever,
			[NotNull] KisUiEventFactory uiEventFactory, 
			[NotNull] IUiEventSender uiEventSender,
			[NotNull] ProductType productType)
			: 
			base(
				service,
				manager,
				viewNavigator,
				timesProvider,
				processTerminator,
				parametersRetriever,
				WebcamEventParameter,
				uiEventFactory,
				uiEventSender,
				productType)
		{ }

		/// <summary>
		/// Reports the webcam-only device, and leaves the close-widget flag to the base class.
		/// </summary>
		public override NorveVia.Platform.UI.Shell.Services.Settings.Settings.AudioVideoDevice Device => NorveVia.Platform.UI.Shell.Services.Settings.Settings.AudioVideoDevice.Webcam;

		/// <summary>
		/// Returns whatever the manager reports for banning the given application id.
		/// </summary>
		protected override bool BanApplication(WebcamControlManager manager, ulong applicationId) => manager.BanWebcamApplication(applicationId);
		protected override void DisconnectVideoStream(IAccessControl accessControl) => ((IAvStreamAccessControl)accessControl).Disconnect();

		/// <summary>
		/// ApplyChanges follows the hide in the same method, as in the combined view model.
		/// </summary>
		protected override void DoNotShowNotification(WebcamControlManager manager, ulong applicationId)
		{
			manager.HideWebcamNotification(applicationId);
			manager.ApplyChanges();
		}
	}
}
