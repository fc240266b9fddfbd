/*
 * Specializes the shared multimedia notification view model for combined webcam-and-microphone
 * use. It passes its own event parameter name to the base and routes ban and hide actions to the
 * combined methods of WebcamControlManager. Unlike the webcam-only view model, it turns on the
 * close widget.
 */
#nullable enable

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
	public sealed class WebcamAndMicrophoneUsageViewModel : MultimediaNotificationViewModel
	{
		/// <summary>
		/// Passed to the base as the event parameter name, unlike "webcamEvent" used by
		/// WebcamUsageViewModel.
		/// </summary>
		public const string WebcamAndMicrophoneEventParameter = "webcamAndMicrophoneEvent";

		/// <summary>
		/// Takes the concrete ViewNavigator, whereas the webcam-only view model takes the
		/// IViewNavigator interface.
		/// </summary>
		public WebcamAndMicrophoneUsageViewModel(
			[NotNull] WebcamAndMicrophoneUsageService  service,
			[NotNull] WebcamControlManager             manager,
			[NotNull] ViewNavigator                    viewNavigator,
			[NotNull] ITimesProvider                   timesProvider,
			[NotNull] IMicControlProcessTerminator     processTerminator,
			[NotNull] RegionContextParametersRetriever parametersRetriever,
			[NotNull] KisUiEventFactory                uiEventFactory,
			[NotNull] IUiEventSender                   uiEventSender,
			[NotNull] ProductType                      productType)
			:
			base(
				service,
				manager,
				viewNavigator,
				timesProvider,
				processTerminator,
				parametersRetriever,
				WebcamAndMicrophoneEventParameter,
				uiEventFactory,
				uiEventSender,
				productType)
		{ }

		/// <summary>
		/// Always true here, while the webcam-only view model keeps the base class value.
		/// </summary>
		public override bool IsNeedShowCloseWidget => true;
		public override NorveVia.Platform.UI.Shell.Services.Settings.Settings.AudioVideoDevice Device => NorveVia.Platform.UI.Shell.Services.Settings.Settings.AudioVideoDevice.WebcamAndMicrophone;

		protected override bool BanApplication(WebcamControlManager manager, ulong applicationId) =>
			manager.BanWebcamAndMicrophoneApplication(applicationId);

		/// <summary>
		/// The cast throws InvalidCastException if the controller passed in does not implement
		/// IAvStreamAccessControl.
		/// </summary>
		protected override void DisconnectVideoStream(IAccessControl accessControl) => ((IAvStreamAccessControl)accessControl).Disconnect();

		/// <summary>
		/// Hides notifications for this application id, then calls ApplyChanges on the same
		/// manager.
		/// </summary>
		protected override void DoNotShowNotification(WebcamControlManager manager, ulong applicationId)
		{
			manager.HideWebcamAndMicrophoneNotification(applicationId);
			manager.ApplyChanges();
		}
	}
}
