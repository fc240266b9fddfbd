/*
 * Shows a balloon notification as a Windows toast and blocks the calling thread until the toast
 * disappears or a time limit passes. ShowNotification gets a toast session ID and builds toast
 * data. When data exists, ProcessNotification removes any earlier toast if the data asks for it,
 * shows the new one, sends a "toast shown" statistic and reports the toast to ToastEvents. It then
 * waits on an AutoResetEvent that the controller's disappear event sets. The balloon-window
 * members of the base class do nothing here, except that clearing collected balloons clears the
 * toast history.
 */
namespace NorveVia.UI.Platform.Balloons.Toasts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static System.Math;
    using System.Threading;
    using System.Windows;
    using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.SystemInfo;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Balloons.Toasts.Autotests;
    using NorveVia.UI.Platform.Services.PersistenceStorage;
    using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
    using NorveVia.UI.Platform.Toasts;
    using UiEvent = NorveVia.UI.Common.Statistic.UiEventStatistics.UiEvent;
    using IUiEventSender = NorveVia.UI.Common.Statistic.UiEventStatistics.IUiEventSender;

    /// <summary>
    /// Controller for toast notifications. 
    /// Create, set content and launch toast notification.
    /// Waits for TimeSpan.FromMinutes(5) until notification disappear, after that stop waiting and processing.
    /// </summary>
    public sealed class WinAppNotificationToastController : BaseNotificationController
    {
        /// <summary>
        /// The two limits are used on different Windows versions: minutes before Windows 10 RS6,
        /// seconds on RS6 and later.
        /// </summary>
        private const int MaximumToastWaitTimeInMinutes = 5;
        private const int MaximumToastWaitTimeInSecondsRs6 = 40;

        /// <summary>
        /// Shared by every call on this instance: OnToastDisappearedHandler sets it and
        /// ProcessNotification waits on it, so one pending wait is released per Set.
        /// </summary>
        private readonly AutoResetEvent _toastWaiter = new(false);
        private readonly IWinToastDataBuilder _winToastDataBuilder;
        private readonly IWinToastDispatcher _winToastDispatcher;
        private readonly ToastEvents _toastEvents;
        /// <summary>
        /// Computed once at construction, so a later change to the accessibility message duration
        /// has no effect on this instance.
        /// </summary>
        private readonly TimeSpan _toastWaitTimeSpan;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly ISessionIdLogic _sessionIdLogic;

        /// <summary>
        /// Initializes a new instance of the <see cref="WinAppNotificationToastController" /> class.
        /// </summary>
        /// <param name="winToastDataBuilder">Toast data builder.</param>
        /// <param name="winToastDispatcher">Toast dispatcher.</param>
        /// <param name="toastEvents">Toast events.</param>
        /// <param name="windowsAccessibilitySettings">Windows accessibility settings.</param>
        /// <param name="uiEventFactory">Ui event factory.</param>
        /// <param name="uiEventSender">Ui event sender.</param>
        /// <param name="sessionIdLogic">Session id logic.</param>
        public WinAppNotificationToastController(
            IWinToastDataBuilder winToastDataBuilder,
            IWinToastDispatcher winToastDispatcher,
            ToastEvents toastEvents,
            WindowsAccessibilitySettings windowsAccessibilitySettings,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            ISessionIdLogic sessionIdLogic)
        {
            this._winToastDataBuilder = Guard.EnsureArgumentIsNotNull(winToastDataBuilder, nameof(winToastDataBuilder));
            this._winToastDispatcher = Guard.EnsureArgumentIsNotNull(winToastDispatcher, nameof(winToastDispatcher));
            this._toastEvents = Guard.EnsureArgumentIsNotNull(toastEvents, nameof(toastEvents));
            this._toastWaitTimeSpan = CreateMaximumToastWaitTime(Guard.EnsureArgumentIsNotNull(windowsAccessibilitySettings, nameof(windowsAccessibilitySettings)));
            this._uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
            this._uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
            this._sessionIdLogic = Guard.EnsureArgumentIsNotNull(sessionIdLogic, nameof(sessionIdLogic));
        }

        /// <inheritdoc />
        public override bool ShowNotification(BalloonNotification notification)
        {
            // A new session ID is taken for each request, even if no toast data can be built for
            // it.
            var toastSessionId = this._sessionIdLogic.HandleToastShownEvent();

            // The result is true whenever toast data was built, even if removing or showing the
            // toast then failed inside ProcessNotification.
            return this._winToastDataBuilder.CreateToastData(notification, toastSessionId)
                .Do(data => this.ProcessNotification(notification, data, toastSessionId)).HasValue;
        }

        /// <inheritdoc />
        public override void SubscribeToBalloonArrivedEvent(Action<object> handler)
        {
            // the action is not needed for this controller.
        }

        /// <inheritdoc />
        public override void UnSubscribeFromBalloonArrivedEvent(Action<object> handler)
        {
            // the action is not needed for this controller.
        }

        /// <inheritdoc />
        public override IEnumerable<Window> GetBalloons()
        {
            return Enumerable.Empty<Window>();
        }

        /// <inheritdoc />
        public override void ClearCollectedBalloons()
        {
            this._toastEvents.ClearToastHistory();
        }

        /// <summary>
        /// Runs on the caller's thread and can block it for the whole wait time.
        /// </summary>
        private void ProcessNotification(BalloonNotification notification, XmlPayloadToastDataBase toastData, Guid toastSessionId)
        {
            IToastController controller = null;
            try
            {
                // The earlier toast is removed first so the new one replaces it instead of
                // appearing next to it.
                if (toastData.RemovePreviousOccurrence)
                {
                    this._winToastDispatcher.RemoveToast(toastData);
                }
            }
            #pragma warning disable CA1031
            catch (Exception)
            {
                ToastTracer.TraceError("Error while removing toast tag '{0}'", toastData.Tag);
                // Resetting clears any leftover signal from an earlier toast, so a later wait
                // cannot end early because of it.
                this._toastWaiter.Reset();
                // no report about exceptions to client
            }
            try
            {
                // A failure here leaves controller null, and the rest of the method is then
                // skipped: no statistic, no event, no wait.
                controller = this._winToastDispatcher.ShowToast(toastData);
            }
            catch (Exception)
            {
                ToastTracer.TraceError("Error while showing toast tag '{0}'", toastData.Tag);
                this._toastWaiter.Reset();
                // no report about exceptions to client
            }
            #pragma warning restore CA1031

            if (controller is not null)
            {
                // Statistics and the test event are issued before any waiting, so they do not
                // depend on when the toast disappears.
                this.SendToastShownStatistics(notification, toastSessionId, toastData.GetToastTrackingId());
                this._toastEvents.NotifyShowToast(notification, toastData, controller);
                // A toast shown without a popup is not waited for at all.
                if (toastData.SuppressPopup)
                {
                    // don't wait when the toast completely disappear.
                    return;
                }

                // The handler is attached before the state is checked; if the toast disappears
                // between these two steps, the check below or the event still sees it.
                controller.OnToastDisappeared += this.OnToastDisappearedHandler;
                // If the toast is already gone, the handler is removed and the method returns, so
                // it does not wait out the full timeout.
                if (controller.HasToastDisappeared)
                {
                    controller.OnToastDisappeared -= this.OnToastDisappearedHandler;
                    return;
                }

                // The wait ends when the handler calls Set or when the wait time passes, and both
                // outcomes are handled the same way.
                this._toastWaiter.WaitOne(this._toastWaitTimeSpan);
                // Detaching here stops the controller from keeping this instance referenced after
                // the wait ends.
                controller.OnToastDisappeared -= this.OnToastDisappearedHandler; // Fix memory leak
            }
        }

        private void SendToastShownStatistics(BalloonNotification notification, Guid toastSessionId, Guid trackindId)
        {
            // The event is built and sent inside a delegate passed to Executers.InUiAsync instead
            // of inline, so the send happens apart from the waiting thread.
            Executers.InUiAsync(() =>
            {
                UiEvent uiEvent = this._uiEventFactory
                    .CreateToastShownEvent(notification.Data, notification.Severity, notification.ContentId, trackindId);

                this._uiEventSender.Send(uiEvent, toastSessionId, false);
            });
        }

        private void OnToastDisappearedHandler(object sender, EventArgs args)
        {
            ToastTracer.TraceDebug("OnToastDisappearedHandler called");
            // Releases the thread blocked in ProcessNotification; with an AutoResetEvent the
            // signal resets itself once it releases a wait.
            this._toastWaiter.Set();
        }

        private static TimeSpan CreateMaximumToastWaitTime(WindowsAccessibilitySettings accessibilitySettings)
        {
            // On RS6 or later the value is the larger of 40 and MessageDuration in seconds, for
            // example a duration of 5 gives 40 seconds and 90 gives 90 seconds; older systems
            // always get 5 minutes.
            return OperatingSystemInfo.IsWin10Rs6OrHigher
                ? TimeSpan.FromSeconds(Max(MaximumToastWaitTimeInSecondsRs6, accessibilitySettings.MessageDuration))
                : TimeSpan.FromMinutes(MaximumToastWaitTimeInMinutes);
        }
    }
}
