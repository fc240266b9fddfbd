/*
 * Adapts the shared multimedia usage notification to the microphone. It reports the microphone as
 * its device, sends ban and hide actions to the manager's microphone calls, never offers to
 * terminate device access, and always shows the close widget. The constructor schedules a UI
 * callback that runs once the close-widget display interval from the times provider has passed.
 * When that callback runs, it checks for user interaction and closes the notification. StopTimer
 * stops the base timer and cancels the pending callback through a token source shared with the
 * constructor.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Settings;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.ViewModel
{
	public sealed class MicrophoneUsageViewModel : MultimediaNotificationViewModel
	{
		/// <summary>
		/// Passed to the base constructor as this notification's event parameter name.
		/// </summary>
		public const string MicrophoneEventParameter = "microphoneEvent";

		public MicrophoneUsageViewModel([NotNull] MicrophoneUsageService service, [NotNull] WebcamControlManager manager, 
			[NotNull] ViewNavigator viewNavigator, [NotNull] ITimesProvider timesProvider, [NotNull] IMicControlProcessTerminator processTerminator, 
			[NotNull] RegionContextParametersRetriever parametersRetriever, [NotNull] KisUiEventFactory uiEventFactory, 
			[NotNull] IUiEventSender uiEventSender, ProductType productType)
			: base(service, manager, viewNavigator, timesProvider, processTerminator, parametersRetriever, 
				MicrophoneEventParameter, uiEventFactory, uiEventSender, productType)
        {
			// The token source must exist before the next line schedules the callback with its
			// token.
			_delayedActionCts = new CancellationTokenSource();
            _delayedAction = InUiAsync(OnShowNotificationIntervalElapsed, null, timesProvider.GetTimeSpan(TimeId.CloseApplicationWidgetDisplayInterval), _delayedActionCts.Token);
		}

		public override bool IsMayTerminateDeviceAccess => false;

		public override bool IsNeedShowCloseWidget => true;

		public override NorveVia.Platform.UI.Shell.Services.Settings.Settings.AudioVideoDevice Device => NorveVia.Platform.UI.Shell.Services.Settings.Settings.AudioVideoDevice.Microphone;

		protected override bool BanApplication([NotNull] WebcamControlManager manager, ulong applicationId) => manager.BanMicrophoneApplication(applicationId);

		protected override void DoNotShowNotification([NotNull] WebcamControlManager manager, ulong applicationId)
		{
			manager.HideMicrophoneNotification(applicationId);
			manager.ApplyChanges();
		}

		protected override void StopTimer()
		{
            base.StopTimer();
			// Cancelling here stops the auto-close callback from running after the notification's
			// timer has been stopped; cancelling again, or after the callback has run, has no
			// further effect.
			_delayedActionCts.Cancel();
        }

		private void OnShowNotificationIntervalElapsed()
        {
			Tracer.TraceInformation("Microphone auto close event was raised");
            CheckUserInteractionAndClose();
        }

        private readonly Task _delayedAction;

		private readonly CancellationTokenSource _delayedActionCts;
	}
}
