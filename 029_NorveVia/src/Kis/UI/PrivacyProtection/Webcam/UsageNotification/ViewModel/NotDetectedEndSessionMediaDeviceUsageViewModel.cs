/*
 * A variant for device sessions whose end is not reported. Alongside the base 5-second timer, a
 * 30-second timer runs the close path whatever the device state, so the notification closes after
 * about 30 seconds unless the user is interacting. Overriding StopTimer stops both timers
 * together.
 */
using System;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Weak;
using System.Windows.Threading;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.ViewModel
{
    public abstract class NotDetectedEndSessionMediaDeviceUsageViewModel : AudioVideoDeviceUsageViewModel
    {
        private readonly DispatcherTimer _timer;

        public const double ShowNotificationIntervalSeconds = 30d;

        protected NotDetectedEndSessionMediaDeviceUsageViewModel(AudioVideoDeviceUsageService service, WebcamControlManager manager, ViewNavigator viewNavigator, RegionContextParametersRetriever parametersRetriever, string eventParameter, AudioVideoDevice device)
            : base(service, manager, viewNavigator, parametersRetriever, eventParameter, device)
        {
            // The base constructor has already started the 5-second timer, so this 30-second timer
            // starts after it.
            _timer = WeakDispatcherTimer.CreateAndStart(OnShowNotificationIntervalElapsed, TimeSpan.FromSeconds(ShowNotificationIntervalSeconds), DispatcherPriority.Background);
        }

        protected override void StopTimer()
        {
            base.StopTimer();
            _timer.Stop();
        }

        private void OnShowNotificationIntervalElapsed(object sender, EventArgs eventArgs)
        {
            Trace.TraceInformation("Notification timer elapsed");
            // Unlike the base tick, this does not check whether the device is still active before
            // trying to close.
            CheckUserInteractionAndClose();
        }
    }
}
