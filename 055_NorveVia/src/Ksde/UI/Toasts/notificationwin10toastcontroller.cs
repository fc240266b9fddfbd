/*
 * Shows a balloon notification as a Windows 10 toast and blocks the caller until that toast goes
 * away or a time limit passes. The builder turns the notification into toast data; the dispatcher
 * may remove an earlier toast with the same data and then shows the new one. ToastEvents is told
 * about each attempt, with a controller that is null if showing threw. One AutoResetEvent is
 * shared by every call. The toast's disappeared event sets it, and ProcessNotification waits on
 * it. The wait limit is computed once, in the constructor.
 */
namespace NorveVia.Ksde.UI.Toasts
{
    using System;
    using System.Threading;
    using Balloons;
    using Services;
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.SystemInfo;
    using NorveVia.UI.Platform.Toasts;

    public sealed class NotificationWin10ToastController : INotificationWindowController
    {
        /// <summary>
        /// Wait limit on systems older than Rs6.
        /// </summary>
        private const int MaximumToastWaitTimeInMinutes = 5;

        /// <summary>
        /// Lowest wait on Rs6 or higher, in seconds; a longer accessibility message duration
        /// replaces it.
        /// </summary>
        private const int MaximumToastWaitTimeInSecondsRs6 = 40;

        private readonly IWin10ToastBuilder _win10ToastBuilder;

        private readonly IWin10ToastDispatcher _win10ToastDispatcher;

        private readonly ToastEvents _toastEvents;

        /// <summary>
        /// Starts unsignaled; each Set releases one WaitOne and then resets itself.
        /// </summary>
        private readonly AutoResetEvent _toastWaiter = new AutoResetEvent(initialState: false);

        private readonly TimeSpan _toastWaitTimeSpan;

        public NotificationWin10ToastController(
            IWin10ToastBuilder win10ToastBuilder,
            IWin10ToastDispatcher win10ToastDispatcher,
            ToastEvents toastEvents,
            WindowsAccessibilitySettings windowsAccessibilitySettings)
        {
            Guard.ArgumentIsNotNull(win10ToastBuilder);
            Guard.ArgumentIsNotNull(win10ToastDispatcher);
            Guard.ArgumentIsNotNull(toastEvents);
            Guard.ArgumentIsNotNull(windowsAccessibilitySettings);

            _win10ToastBuilder = win10ToastBuilder;
            _win10ToastDispatcher = win10ToastDispatcher;
            _toastEvents = toastEvents;

            // Stored once, so the limit stays fixed for this controller's lifetime.
            _toastWaitTimeSpan = CreateMaximumToastWaitTime(windowsAccessibilitySettings);
        }

        /// <summary>
        /// Returns false only when no toast data can be built. Failures to remove or show the toast
        /// are caught and traced below, so those cases still return true. On success the call can
        /// block for up to the wait limit.
        /// </summary>
        public bool ShowNotification(BalloonNotification balloonNotification, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface ipmContent)
        {
            Option<Win10ToastData> toastData = _win10ToastBuilder.CreateToastData(balloonNotification);
            if (!toastData.HasValue)
            {
                ToastTracer.TraceInformation(
                    BalloonTracer.FormatProcessingMessage(balloonNotification, $"Don't know how to show toast {nameof(balloonNotification)}"));

                return false;
            }

            ProcessNotification(balloonNotification, toastData.Value);

            ToastTracer.TraceInformation("Notification is processed");
            return true;
        }

        private void ProcessNotification(BalloonNotification notification, Win10ToastData toastData)
        {
            IToastController? toastController = null;

            try
            {
                // A failed removal is only traced; showing the new toast still goes ahead.
                if (toastData.RemovePreviousOccurrence)
                {
                    _win10ToastDispatcher.RemoveToast(toastData);
                }
            }
            catch (Exception)
            {
                ToastTracer.TraceError("Error while removing toast tag '{0}'", toastData.Tag);
                // Clears any pending signal so that an earlier toast cannot end the coming wait
                // early.
                _toastWaiter.Reset();
            }

            try
            {
                toastController = _win10ToastDispatcher.ShowToast(toastData);
            }
            catch (Exception)
            {
                ToastTracer.TraceError("Error while showing toast tag '{0}'", toastData.Tag);
                _toastWaiter.Reset();
            }

            // Raised even when showing failed, in which case the controller passed on is null.
            _toastEvents.NotifyShowToast(notification, toastData, toastController);

            // Nothing to wait for without a controller, or when the popup is suppressed.
            if (toastController == null || toastData.SuppressPopup)
            {
                return;
            }

            // Subscribing before checking HasToastDisappeared means a disappearance just after the
            // check still signals the waiter.
            toastController.OnToastDisappeared += OnToastDisappearedHandler;

            if (toastController.HasToastDisappeared)
            {
                toastController.OnToastDisappeared -= OnToastDisappearedHandler;
            }
            else
            {
                // Ends on the handler's Set or on timeout. Either way the handler is detached
                // afterwards, so later events from this toast no longer reach it.
                _toastWaiter.WaitOne(_toastWaitTimeSpan);
                toastController.OnToastDisappeared -= OnToastDisappearedHandler;
            }
        }

        /// <summary>
        /// Wakes the thread blocked in ProcessNotification.
        /// </summary>
        private void OnToastDisappearedHandler(object sender, EventArgs args)
        {
            ToastTracer.TraceDebug("OnToastDisappearedHandler called");

            _toastWaiter.Set();
        }

        /// <summary>
        /// MessageDuration is taken as seconds. For example, on Rs6 a duration of 5 gives Max(40,
        /// 5) = 40 seconds and a duration of 60 gives 60 seconds. Older systems always get 5
        /// minutes.
        /// </summary>
        private static TimeSpan CreateMaximumToastWaitTime(WindowsAccessibilitySettings accessibilitySettings)
        {
            if (OperatingSystemInfo.IsWin10Rs6OrHigher)
            {
                // solution from https://stackoverflow.com/a/63285442/9435186
                // see https://github.com/microsoft/WindowsAppSDK/issues/265 for more information
                return TimeSpan.FromSeconds(Math.Max(
                    MaximumToastWaitTimeInSecondsRs6,
                    accessibilitySettings.MessageDuration));
            }

            return TimeSpan.FromMinutes(MaximumToastWaitTimeInMinutes);
        }
    }
}
