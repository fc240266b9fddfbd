/*
 * Shows balloon notifications one at a time from a shared balloon queue on a dedicated
 * long-running worker. ProcessNotification turns native notification structs into BalloonData and
 * pushes them. The queue's not-empty event sets an auto-reset event that wakes ProcessQueue, which
 * pops balloons for this process's session, takes a cross-product notification lock, shows each
 * one and sends statistics when it was shown. At construction a startup task first removes toasts
 * that were held back for deferred removal, and the worker starts only after that task ends.
 * Dispose cancels the worker and waits for it before releasing the event and token source they
 * share.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Ksde.NativeInterop.Kipm;
using NorveVia.Ksde.UI.Balloons;
using NorveVia.Ksde.UI.Localization.Localizer.Balloons;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Statistics;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using IDeferredRemovalBalloons = NorveVia.Platform.NativeInterop.Eka.Ksde.Ui.IDeferredRemovalBalloons;
using ResultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class NotificationDispatcher : INotificationDispatcher, IDisposable
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Balloon);
        private readonly INotificationWindowController _notificationWindowController;
        private readonly BalloonQueueEventsSubscription _balloonQueueEventsSubscription;
        private readonly IBalloonQueue _balloonQueue;
        private readonly INotificationStatisticsService _statisticsService;
        private readonly IMultiProductNotificationLock _notificationLock;
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly Task _queueProcessingTask;
        /// <summary>
        /// Auto-reset, so one Set releases a single wait: several not-empty events raised before
        /// the worker waits collapse into one drain pass.
        /// </summary>
        private readonly EventWaitHandle _unfreezeQueueProcessing;
        /// <summary>
        /// Windows session id of this process, sent as GuiId with every pop.
        /// </summary>
        private readonly ulong _sessionId;
        private readonly OptionalService<Win10ToastRemoverService> _win10ToastRemoverService;
        private bool _disposed;

        public NotificationDispatcher(IBalloonQueue balloonQueue, BalloonQueueEventsSubscription balloonQueueEventsSubscription, IDeferredRemovalBalloons deferredRemovalBalloons, OptionalService<Win10ToastRemoverService> win10ToastRemoverService, INotificationWindowController notificationWindowController, INotificationStatisticsService statisticsService, IMultiProductNotificationLock notificationLock)
        {
            Guard.ArgumentIsNotNull(notificationWindowController);
            Guard.ArgumentIsNotNull(balloonQueueEventsSubscription);
            Guard.ArgumentIsNotNull(deferredRemovalBalloons);
            Guard.ArgumentIsNotNull(balloonQueue);
            Guard.ArgumentIsNotNull(statisticsService);
            Guard.ArgumentIsNotNull(win10ToastRemoverService);
            Guard.ArgumentIsNotNull(notificationLock);

            _notificationWindowController = notificationWindowController;
            _balloonQueueEventsSubscription = balloonQueueEventsSubscription;
            _balloonQueue = balloonQueue;
            _statisticsService = statisticsService;
            _sessionId = (ulong)Process.GetCurrentProcess().SessionId;
            _win10ToastRemoverService = win10ToastRemoverService;
            _notificationLock = notificationLock;
            // Created signaled, so the worker's first WaitAny returns at once and the queue is
            // drained a second time before the worker first blocks.
            _unfreezeQueueProcessing = new AutoResetEvent(true);
            _cancellationTokenSource = new CancellationTokenSource();
            // Created but not started here; the continuation of the startup task below starts it.
            _queueProcessingTask = new Task(ProcessQueue, TaskCreationOptions.LongRunning);
            _balloonQueueEventsSubscription.OnBalloonQueueNotEmptyEvent += OnBalloonQueueNotEmptyEvent;
            // Toast-removal listening and deferred removals run first; ContinueWith with default
            // options runs even if this task faults, so the worker starts either way.
            Task.Factory.StartNew(() =>
            {
                if (win10ToastRemoverService.IsAvailable)
                {
                    win10ToastRemoverService.ServiceInstance.StartListenRemoveBalloonEvents();
                }

                // Collection stops before the list is read, so the list no longer changes while
                // removal runs.
                deferredRemovalBalloons.StopCollectingBalloons();
                ProcessDeferredRemovalBalloons(deferredRemovalBalloons.GetBalloons());
            }).ContinueWith(_ => _queueProcessingTask.Start());
        }

        private void ProcessDeferredRemovalBalloons(System.Collections.Generic.IList<string> balloonsForRemove)
        {
            // Without the toast remover, deferred balloons are left in place and only the queue
            // worker runs.
            if (!_win10ToastRemoverService.IsAvailable)
                return;

            if (balloonsForRemove.Any())
            {
                Tracer.TraceInformation($"Remove {balloonsForRemove.Count} balloons: {string.Join(", ", balloonsForRemove)}");
                // All removals run concurrently, and WaitAll blocks the startup task, and so the
                // worker start, until each one finishes.
                var tasks = balloonsForRemove.Select(tag => _win10ToastRemoverService.ServiceInstance.RemoveToastAsync(tag)).ToArray();
                Task.WaitAll(tasks);
                Tracer.TraceInformation("Balloons are removed");
            }
            else
            {
                Tracer.TraceInformation("No balloons for remove");
            }
        }

        public void ProcessNotification(Platform.NativeInterop.Details.EkaStruct notification, IUnknownInterface ipmContent, bool isCritical = false)
        {
            // Only enqueues; showing happens later on the worker, woken through the queue's
            // not-empty event subscribed in the constructor.
            Guard.Assert(!_disposed);
            BalloonData balloonData = new BalloonData();
            balloonData.SetData(notification);
            balloonData.IsCritical = isCritical;
            _balloonQueue.Push(balloonData, ipmContent);
            Trace(balloonData, "Enqueued: ");
        }

        public void Dispose()
        {
            Guard.Assert(!_disposed);
            // Unsubscribing first stops further Set calls on the event handle that is disposed
            // below.
            _balloonQueueEventsSubscription.OnBalloonQueueNotEmptyEvent -= OnBalloonQueueNotEmptyEvent;
            // Cancelling signals the token's wait handle, which wakes the worker from WaitAny and
            // ends both of its loops.
            _cancellationTokenSource.Cancel();
            // If the worker faulted, for example from an unexpected Pop result, the continuation
            // rethrows its exception and Wait surfaces it from Dispose; otherwise Wait returns
            // once the worker has exited, so the handles are not disposed while it still uses
            // them.
            _queueProcessingTask.ContinueWith(task =>
            {
                if (task.IsFaulted && task.Exception != null)
                    throw task.Exception;
            }).Wait();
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
            Tracer.TraceInformation("Started balloon queue");
            // Index 0 is cancellation and index 1 the queue signal; either one wakes the loop.
            var waitHandles = new[] { _cancellationTokenSource.Token.WaitHandle, _unfreezeQueueProcessing };
            while (!_cancellationTokenSource.Token.IsCancellationRequested)
            {
                Tracer.TraceInformation("Start processing balloons");
                // The cancellation check happens before the pop, so no balloon is taken from the
                // queue once cancellation is requested.
                while (!_cancellationTokenSource.Token.IsCancellationRequested && TryPopBlQueue(out var balloonData, out var ipmContent))
                {
                    IMultiProductNotificationLockGuard? lockGuard = default;
                    try
                    {
                        Tracer.TraceInformation($"Take notification lock and process balloons (is critical = {balloonData.IsCritical}");
                        // Critical balloons use TryLock and all others Lock; the result is only
                        // traced, and the balloon is shown whatever it is.
                        var lockRes = balloonData.IsCritical
                            ? _notificationLock.TryLock(out lockGuard)
                            : _notificationLock.Lock(out lockGuard);
                        Tracer.TraceInformation($"Notification lock result = {lockRes}");
                        var notification = new BalloonNotification(balloonData);
                        // Statistics are sent only when the controller reports that the
                        // notification was shown.
                        if (_notificationWindowController.ShowNotification(new BalloonNotification(balloonData), ipmContent))
                        {
                            _statisticsService.SendStatistics(notification);
                        }
                    }
                    finally
                    {
                        // lockGuard stays null if locking never set it, so only a guard that was
                        // handed out is unlocked, even when showing throws.
                        if (lockGuard != null)
                        {
                            Tracer.TraceInformation("Release notification lock after processing balloons");
                            lockGuard.Unlock();
                        }
                    }
                }

                // Blocks until cancellation or a new not-empty signal; the outer condition then
                // decides whether to drain again.
                WaitHandle.WaitAny(waitHandles);
            }
        }

        private bool TryPopBlQueue(out BalloonData balloonData, out IUnknownInterface? ipmContent)
        {
            var state = new BalloonUIState { GuiId = _sessionId };
            var resultCode = _balloonQueue.Pop(state, out balloonData, out ipmContent);
            // eNotFound means nothing to pop and ends the drain loop; any code other than that and
            // sOk throws, which ends ProcessQueue and faults the worker task.
            switch (resultCode)
            {
                case ResultCode.eNotFound:
                    Tracer.TraceWarning("Balloon data not found");
                    return false;
                case ResultCode.sOk:
                    Trace(balloonData, "Dequened: ");
                    return true;
                default:
                    throw new UnexpectedValueException(resultCode);
            }
        }

        private static void Trace(BalloonData balloonData, string message)
        {
            // NotificationId prints as eight hex digits, so 255 gives 0x000000FF; Data is the
            // payload's type name, or empty when there is no payload.
            Tracer.TraceInformation($"{message}, " +
                                    $"GuiId={balloonData.GuiId}, " +
                                    $"NotificationId=0x{balloonData.NotificationId:X8}, " +
                                    $"Severity={balloonData.Severity}, " +
                                    $"ShowToast={balloonData.ShowToast}, " +
                                    $"Sound={balloonData.Sound}, " +
                                    $"SendStat={balloonData.SendStatistics}, " +
                                    $"Data={balloonData.TryGetData().Lift(FormatBalloonData).GetStringOrEmpty()}");
        }

        private static string FormatBalloonData(Platform.NativeInterop.Details.EkaStruct ekaStruct)
        {
            // Only the runtime type name is logged, never the struct's field values.
            return ekaStruct.GetType().Name;
        }
    }
}
