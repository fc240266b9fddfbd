/*
 * Base for activation steps that request content from the IPM service and wait for it with a
 * timeout. Execute reports the NewOrSuccessfulActivation state, starts a thread-pool timer, then
 * calls the subclass RequestContent; a non-sOk result goes straight to OnContentMissed. The timer
 * field acts as a single token: the content callback, the error callback, the timeout and
 * cancellation each claim it through StopTimer. Only the caller that finds the timer still set
 * does its work, so late answers are just logged.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class IpmBaseRequestContentStep : ScenarioStepBase, IScenarioStep
{
    const int ContentUpdateTimeout = 90_000; // 90 сек по предложения КИП адать боевой таймаут, 9 секунда мало для загрузки контента 

    /// <summary>
    /// Guards swaps of _timer, because callbacks and the timer can run on other threads.
    /// </summary>
    private readonly object _timerLock = new();
    private ITimer?        _timer;

    protected abstract ResultCode RequestContent(object? stepParams = null);
    protected abstract void CancelRequest(string reason);
    protected abstract bool OnContentMissed();

    protected abstract string RequestTimeoutStatsLabel { get; }
    protected abstract string IpmUnavailableStatsLabel { get; }
    protected abstract uint ContentId { get; }

    public void Execute()
    {
        ExecuteWithParams();
    }

    protected void ExecuteWithParams(object? stepParams = null)
    {
        Trace.TraceInformation($"BaseIpmRequestContentStep for context id {ContentId} started");
        ReportState(HybridLicensingState.NewOrSuccessfulActivation, this);
        // The timer starts before the request, so a callback that arrives while RequestContent is
        // still running already finds a timer to stop.
        StartTimer();
        var request = RequestContent(stepParams);
        if (request != ResultCode.sOk) {
            Trace.TraceInformation($"IPM content request failed: {request}");
            OnContentMissed();
        }
    }

    public override void Cleanup()
    {
        base.Cleanup();
        // Stopping the timer here keeps a pending timeout from firing after the step has finished.
        StopTimer();
    }

    public override void OnCancelled()
    {
        // The request is cancelled only if the timer was still running, meaning no answer and no
        // timeout had come yet.
        if (StopTimer())
        {
            CancelRequest("scenario cancellation");
        }
        base.OnCancelled();
    }
    
    /// <summary>
    /// Runs on a thread-pool thread once the request duration ends. If it still owns the timer, it
    /// sends the timeout statistic, cancels the request and reports missing content.
    /// </summary>
    private void OnTimer()
    {
        Trace.TraceDebug(nameof(OnTimer));
        if (StopTimer())
        {
            Trace.TraceWarning("UCP settings request to IPM has timed out; UCP form will not be shown");
            TrySendStatistics(RequestTimeoutStatsLabel);
            CancelRequest("timeout");
            OnContentMissed();
        }
    }

    private void StartTimer()
    {
        // The duration comes from services in milliseconds; for example, 90000 gives a 90-second
        // countdown.
        var ipmRequestTimeout = TimeSpan.FromMilliseconds(Services.GetIpmRequestDuration());
        Trace.TraceDebug($"Starting timeout countdown ${ipmRequestTimeout}");
        lock (_timerLock)
        {
            _timer = TimerFactory.CreateOnTp(OnTimer);
            _timer.Start(ipmRequestTimeout);
        }
    }

    /// <summary>
    /// Takes the timer out of the field under the lock, then disposes it. Returns true only for the
    /// first caller, and false if the timer was already stopped or never started.
    /// </summary>
    private bool StopTimer()
    {
        ITimer? timer;
        lock (_timerLock)
        {
            timer = _timer;
            _timer = null;
        }
        if (timer is not null)
        {
            Trace.TraceDebug("Stopping timeout countdown");
            timer.Dispose();
            return true;
        }
        return false;
    }

    private void TrySendStatistics(string fullName)
    {
        Services.UiStatistics.SendPageBackNavigationEvent(null, fullName);
    }

    /// <summary>
    /// Runs action on a new task only when the timer was still running; a late callback is dropped.
    /// Returns true either way.
    /// </summary>
    protected bool OnContentReady(Action action)
    {
        if (!StopTimer())
        {
            Trace.TraceDebug("IpmContent received too late");
            return true;
        }
        Task.Factory.StartNew(action);
        return true;
    }

    /// <summary>
    /// The delegate decides whether the unavailable statistic is sent, and OnContentMissed then
    /// runs on a new task. Errors that arrive after the timer was stopped are ignored.
    /// </summary>
    protected bool OnContentIsNotAvailable(Func<bool> checkAndSendStatistics)
    {
        if (!StopTimer())
        {
            Trace.TraceDebug("IpmContent error is too late");
            return true;
        }
        if (checkAndSendStatistics())
        {
            TrySendStatistics(IpmUnavailableStatsLabel);
        }
        Task.Factory.StartNew(() => OnContentMissed());
        return true;
    }
}
