/*
 * Accepts balloon notifications from any caller, pushes them onto a shared queue, and shows them
 * one at a time on a dedicated long-running task. ProcessNotification wraps the payload and
 * options in a BalloonData stamped with this process's session id. The queue's not-empty event
 * signals an auto-reset event that wakes the task. The task drains the queue under the
 * multi-product notification lock, builds a BalloonNotification per item, hands it to the
 * controller and sends statistics for those shown. Dispose cancels the task and waits for it
 * before releasing the wait handles.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TaskState;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Notifications;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.Extensions;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.UI.Platform.Balloons
{
    public sealed class NotificationDispatcher : BaseLogic, INotificationDispatcher, IDisposable
    {
        private bool _disposed;

        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly Task _queueProcessingTask;
        private readonly INotificationWindowController _controller;
        private readonly BalloonQueueEventsSubscription _balloonQueueEventsSubscription;
        private readonly IBalloonQueue _balloonQueue;
        private readonly IUiStateProvider _uiStateProvider;
        private readonly Func<INavigationLockerService> _navigationLocker;
        private readonly EventWaitHandle _unfreezeQueueProcessing;
        private readonly INotificationStatisticsService _statisticsService;
        private readonly IMultiProductNotificationLock _notificationLock;
        /// <summary>
        /// Session of the current process, read once here and written as GuiId into every record
        /// this dispatcher enqueues.
        /// </summary>
        private readonly ulong _sessionId;

        public NotificationDispatcher(
            INotificationWindowController controller,
            BalloonQueueEventsSubscription balloonQueueEventsSubscription,
            IBalloonQueue balloonQueue,
            Func<INavigationLockerService> navigationLocker,
            IUiStateProvider uiStateProvider,
            INotificationStatisticsService statisticsService,
            IMultiProductNotificationLock notificationLock
            ) : base("Balloon")
        {
            Guard.Argument(!_disposed);

            controller.ArgumentIsNotNull();
            balloonQueueEventsSubscription.ArgumentIsNotNull();
            balloonQueue.ArgumentIsNotNull();
            uiStateProvider.ArgumentIsNotNull();
            statisticsService.ArgumentIsNotNull();
            notificationLock.ArgumentIsNotNull();

            _controller = controller;
            _balloonQueueEventsSubscription = balloonQueueEventsSubscription;
            _balloonQueue = balloonQueue;
            _navigationLocker = navigationLocker;
            _uiStateProvider = uiStateProvider;
            _statisticsService = statisticsService;
            _notificationLock = notificationLock;

            using (var process = Process.GetCurrentProcess())
            {
                _sessionId = (ulong)process.SessionId;
            }

            // The event starts signalled, so the task's first WaitAny returns at once and the
            // queue is drained a second time before the task really waits. An auto-reset event
            // folds several not-empty signals into one wake-up, which is enough because each wake
            // drains until the queue reports empty.
            _unfreezeQueueProcessing = new AutoResetEvent(true);
            _cancellationTokenSource = new CancellationTokenSource();
            _queueProcessingTask = new Task(ProcessQueue, TaskCreationOptions.LongRunning);

            // Subscribing before the task starts means a not-empty signal raised while the task
            // still waits for navigation stays set in the event until the task reaches WaitAny.
            _balloonQueueEventsSubscription.OnBalloonQueueNotEmptyEvent += OnBalloonQueueNotEmptyEvent;

            _queueProcessingTask.Start();
        }

        public void ProcessNotification(EkaStruct notification, IUnknownInterface ipmContent, BalloonOptions options)
        {
            Guard.Argument(!_disposed);
            notification.ArgumentIsNotNull();

            // Fields not taken from options keep their defaults, GuiId comes from the process
            // session, and the payload is attached by SetData below.
            var balloonData = new BalloonData
            {
                GuiId = _sessionId,
                Severity = options.Severity,
                Sound = options.PlaySound,
                ShowToast = options.ShowToast,
                SendStatistics = options.SendStatistics,
                ToastDisplayMode = options.ToastDisplayMode,
                ToastTag = options.ToastTag,
                ToastTimeToLive = options.ToastTimeToLive,
                NotificationId = options.NotificationId,
                BalloonDisplayType = options.BalloonDisplayType
            };

            balloonData.SetData(notification);

            _balloonQueue.Push(balloonData, ipmContent);

            Trace(balloonData, "Enqueued: ");
        }

        /// <summary>
        /// Order matters here. Unsubscribing first keeps the queue event from setting a disposed
        /// handle, and the event and token source are disposed only after the task has finished
        /// with them. Later ProcessNotification calls are refused through the _disposed guard.
        /// </summary>
        public void Dispose()
        {
            _balloonQueueEventsSubscription.OnBalloonQueueNotEmptyEvent -= OnBalloonQueueNotEmptyEvent;
            _cancellationTokenSource.Cancel();
            _queueProcessingTask.WaitForCompletedOrCanceled();
            _unfreezeQueueProcessing.Dispose();
            _cancellationTokenSource.Dispose();

            _disposed = true;
        }

        private void OnBalloonQueueNotEmptyEvent()
        {
            _unfreezeQueueProcessing.Set();
        }

        private void ProcessQueue()
        {
            // This blocks the processing task, not the constructor, until navigation is allowed.
            // The locker factory is first called here.
            _navigationLocker().WaitForNavigationAllowed();

            Tracer.TraceInformation("Started balloon queue");
            var waitHandles = new WaitHandle[] { _cancellationTokenSource.Token.WaitHandle, _unfreezeQueueProcessing };

            while (!_cancellationTokenSource.Token.IsCancellationRequested)
            {
                Tracer.TraceInformation("Start processing balloons");

                // The cancellation check runs before the pop, so no balloon is taken from the
                // queue once cancellation is requested.
                while (!_cancellationTokenSource.Token.IsCancellationRequested
                    && TryPopBlQueue(out var balloonData, out var ipmContent))
                {
                    IMultiProductNotificationLockGuard guard = null;

                    try
                    {
                        Tracer.TraceInformation($"Take notification lock and process balloons (is critical = {balloonData.IsCritical}");
                        // Critical balloons use TryLock and others use Lock. If no guard comes
                        // back, the balloon is still shown and the finally block has nothing to
                        // release.
                        var result = balloonData.IsCritical
                                                   ? _notificationLock.TryLock(out guard)
                                                   : _notificationLock.Lock(out guard);

                        Tracer.TraceInformation($"Notification lock result = {result}");
                        if (ipmContent != null)
                            Tracer.TraceInformation("Balloon has IPM content");

                        // An exception from building or showing the notification leaves both loops
                        // and ends the task, after the finally block has released any lock held.
                        var notification = new BalloonNotification(balloonData, ipmContent);
                        var notificationWasShown = _controller.ShowNotification(notification);
                        if (notificationWasShown)
                            _statisticsService.SendStatistics(notification);
                    }
                    finally
                    {
                        if (guard != null)
                        {
                            Tracer.TraceInformation("Release notification lock after processing balloons");
                            guard.Unlock();
                        }
                    }
                }

                Tracer.TraceInformation("All balloons are proccessed");
                // Waits for either cancellation or a not-empty signal; on cancellation the outer
                // while exits at its next check.
                WaitHandle.WaitAny(waitHandles);
            }
        }

        /// <summary>
        /// Each pop is given the current UI balloon state. sOk yields an item, eNotFound means
        /// nothing is left to show, and any other code throws UnexpectedValueException out of
        /// ProcessQueue.
        /// </summary>
        private bool TryPopBlQueue(out BalloonData balloonData, out IUnknownInterface ipmContent)
        {
            var balloonState = _uiStateProvider.GetBalloonState();

            Tracer.TraceInformation($"Check balloons. SessionId {balloonState.GuiId}, ActiveWindows {balloonState.ActiveWindows}");

            var result = _balloonQueue.Pop(balloonState, out balloonData, out ipmContent);
            switch (result)
            {
                case ResultCode.sOk:
                    Trace(balloonData, "Dequened: ");
                    return true;

                case ResultCode.eNotFound: // reading: the empty queue's answer (NoItem), NotFound as the other queue dispatchers read it
                    Tracer.TraceWarning("Balloon queue is empty");
                    return false;
            }

            throw new UnexpectedValueException(result);
        }

        private void Trace(BalloonData balloonData, string message)
        {
            // NotificationId prints as eight uppercase hex digits, so 42 appears as 0x0000002A.
            // Data shows the formatted payload, or an empty string when TryGetData has no value.
            Tracer.TraceInformation(
                $"{message} " +
                $"GuiId={balloonData.GuiId}, " +
                $"NotificationId=0x{balloonData.NotificationId:X8}, " +
                $"Severity={balloonData.Severity}, " +
                $"ShowToast={balloonData.ShowToast}, " +
                $"Sound={balloonData.Sound}, " +
                $"SendStat={balloonData.SendStatistics}, " +
                $"Data={balloonData.TryGetData().Lift(FormatBalloonData).GetStringOrEmpty()}");
        }

        /// <summary>
        /// State fields are added for the two payload types this method knows; any other type is
        /// written as its bare type name.
        /// </summary>
        private static string FormatBalloonData(EkaStruct ekaStruct)
        {
            var result = new System.Text.StringBuilder(ekaStruct.GetType().Name);
            result.Append(
                ekaStruct is ProductStateBalloon productStateBalloon
                    ? $", State=0x{productStateBalloon.State:X8}, StateId={productStateBalloon.StateId}"
                    : ekaStruct is TaskStateChangedBalloon taskStateBalloon
                        ? $", State={taskStateBalloon.State}, TaskId={taskStateBalloon.TaskId}"
                        : string.Empty);

            return result.ToString();
        }
    }
}
