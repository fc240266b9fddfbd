/*
 * Provides retry and cancellation shared by request proxies. A failure that a subclass classes as
 * user-not-found is resubmitted after a delay on a thread-pool timer, until the timeout or the
 * retry cap is reached. Subclasses supply the submission, the user-not-found test and the failure
 * report. One lock guards the cancel flag, the pending timer and the in-flight request's
 * cancellable. PerformFirstRequest must come first, because it sets the start time that the
 * timeout is measured from.
 */
using System;
using System.Threading;
using NorveVia.Kis.BL;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Timers;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;

namespace NorveVia.Kis.BL.Activation;

abstract class UcpRequesterProxyBase : EkaLikeObject, ICancellable
{
    /// <summary>
    /// With a zero delay the constructor lowers this to 3. Then at most three submissions are made,
    /// even inside the timeout.
    /// </summary>
    private readonly int _maxRetry = int.MaxValue;
    private readonly TimeSpan _maxTimeWait;
    private readonly TimeSpan _retryDelay;
    /// <summary>
    /// Counts accepted submissions, including the first. It is compared with _maxRetry before each
    /// retry is scheduled.
    /// </summary>
    private int _retryCounter;
    private DateTime _startTime;
    private readonly object _lock = new();
    private bool _isCancelled;
    private ITimer? _retryTimer;
    private ICancellable? _currentRetryCancellable;

    protected abstract ResultCode PerformRequestImpl(
        out ICancellable cancellable);

    protected abstract bool IsUserNotFound(int result);

    protected abstract bool ReportFailToClient(int result);

    public UcpRequesterProxyBase(TimeSpan requestDelay, TimeSpan timeout)
    {
        Trace.TraceInformation($"UcpRequestProxyBase, delay: {requestDelay}, timeout: {timeout}");

        if (requestDelay == TimeSpan.Zero)
        {
            _maxRetry = 3;
        }

        _retryDelay = requestDelay;
        _maxTimeWait = timeout;
    }


    protected ResultCode PerformFirstRequest()
    {
        _startTime = DateTime.Now;

        var result = PerformRequest();

        return result;
    }

    public ResultCode Cancel()
    {
        Trace.TraceInformation("UcpRequestProxyBase - cancel");

        ICancellable? currentRetryCancellable = null;
        ITimer? retryTimer = null;

        lock (_lock)
        {
            // Setting the flag makes any later callback or retry drop its result. The timer and
            // the request are stopped outside the lock.
            _isCancelled = true;
            currentRetryCancellable = _currentRetryCancellable;
            _currentRetryCancellable = null;
            retryTimer = _retryTimer;
            _retryTimer = null;
        }

        retryTimer?.Dispose();
        currentRetryCancellable?.Cancel();

        return ResultCode.sOk;
    }

    protected bool ProcessFailure(int result, Func<bool> reportFailToClient)
    {
        if (ClearAndCheckCancelled())
            return true;

        // Retries happen only while less time than the timeout has passed since
        // PerformFirstRequest. For example, with a 30 s timeout a failure arriving at 31 s is
        // reported.
        if (IsUserNotFound(result) && DateTime.Now - _startTime < _maxTimeWait )
        {
            lock (_lock)
            {
                // Re-checked under the lock because Cancel may have run since the check above.
                if (_isCancelled)
                    return true;

                if (_retryCounter < _maxRetry)
                {
                    Trace.TraceInformation("UcpRequestProxyBase - user not found. Schedule retry");

                    _retryTimer = TimerFactory.CreateOnTp(Retry, null);
                    _retryTimer.Start(_retryDelay);
                    return true;
                }
            }
        }

        // A null delegate counts as handled.
        return reportFailToClient?.Invoke() ?? true;
    }

    protected bool ClearAndCheckCancelled()
    {
        ITimer? retryTimer;
        bool isCancelled;

        lock (_lock)
        {
            isCancelled = _isCancelled;
            retryTimer = _retryTimer;
            _retryTimer = null;
            // Each completion ends the in-flight request, so its cancellable is dropped along with
            // any pending timer.
            _currentRetryCancellable = null;
        }

        retryTimer?.Dispose();

        return isCancelled;
    }

    void Retry()
    {
        if (ClearAndCheckCancelled())
        {
            return;
        }

        var result = PerformRequest();
        // A rejected resubmission is reported through the subclass because no callback will arrive
        // for it. CancellationPending means Cancel got there first.
        if (result != ResultCode.sOk && result != ResultCode.CancellationPending)
        {
            ReportFailToClient((int)result);
        }
    }

    private ResultCode PerformRequest()
    {
        ICancellable? cancellable = null;
        bool immediateCancel = false;
        ResultCode result = ResultCode.sOk;

        lock (_lock)
        {
            // Submitting under the lock keeps Cancel from slipping in before the cancellable is
            // stored. A request accepted after cancellation is cancelled at once below.
            result = PerformRequestImpl(out cancellable);
            if (result == ResultCode.sOk)
            {
                if (_isCancelled)
                {
                    immediateCancel = _isCancelled;
                }
                else
                {
                    _retryCounter++;
                    _currentRetryCancellable = cancellable;
                }
            }
        }

        if (immediateCancel)
        {
            cancellable?.Cancel();
            return ResultCode.CancellationPending;
        }

        return result;
    }

    protected ComponentTracer Trace { get; } = ComponentTracer.Get("Activation");
}
