/*
 * Follows a token registration through connection-status changes and reports at most one outcome
 * to the handler, either registered or error. Reaching Connected reports success at once. Reaching
 * a registered state starts a watchdog that reports success anyway after 30 seconds. Each
 * registration failure is forwarded to the handler, and the first nonzero failure code is kept. An
 * error is reported if the status is unregistered at that moment, or on a later failure
 * transition. Whichever submit runs first wins, and later ones are ignored.
 */
namespace NorveVia.Ksde.UI.Ucp.Service;

using System;
using System.Threading;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Timers;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

/// <summary>
/// UcpStatusWatcher
/// </summary>
public sealed class UcpStatusWatcher
{
    private const int ConnectionTimeoutSec = 30;
    
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Ucp);
    
    private readonly TimeSpan _connectionTimeout = TimeSpan.FromSeconds(ConnectionTimeoutSec);
    private readonly IUcpStatusHandler _handler;
    private readonly ITimer _connectedStatusWatchDog;
    
    /// <summary>
    /// Starts as Unregistered, so the first change is judged against that state.
    /// </summary>
    private UcpConnectionStatus _status = UcpConnectionStatus.Unregistered;

    /// <summary>
    /// Set by any failure, and never cleared. It lets a later failure-status transition submit the
    /// error.
    /// </summary>
    private bool _hasRegistrationFailed;

    private int _registrationFailedResultCode;

    /// <summary>
    /// 0 until an outcome is submitted, then 1 for good; there is no reset, so one watcher reports
    /// once.
    /// </summary>
    private int _submitSessionResultLock;

    public UcpStatusWatcher(IUcpStatusHandler handler)
    {
        Guard.ArgumentIsNotNull(handler, nameof(handler));
        _handler = handler;
        // The timer is created here with no start interval. It is started only on a registered
        // transition and stopped by either submit.
        _connectedStatusWatchDog = TimerFactory.CreateOnTp(OnConnectingTimeout, intervalToStartRightAway: null);
    }
    
    public void OnConnectionStatusChanged(UcpConnectionStatus status)
    {
        UcpConnectionStatus oldValue = _status;
        _status = status;
        
        Tracer.TraceInformation($"uis token registration status changed from {oldValue} to {status}");
        
        // Only one branch runs per change, and a connected transition is checked first.
        if (UcpConnectionStatusMethods.HasConnected(oldValue, status))
        {
            Tracer.TraceInformation("successfully connected by uis token");
            SubmitSuccess();
        }
        else if (UcpConnectionStatusMethods.HasRegistered(oldValue, status))
        {
            Tracer.TraceInformation("successfully registered by uis token, wait for Connected");
            _connectedStatusWatchDog.Start(_connectionTimeout);
        }
        else if (UcpConnectionStatusMethods.HasRegistrationFailed(oldValue, status))
        {
            Tracer.TraceInformation($" got connectionStatus {status} while registration by uis token");
            // A failure status alone is not enough; an earlier OnRegistrationFailed must have
            // recorded a failure.
            if (_hasRegistrationFailed)
            {
                SubmitError();
            }
        }
    }
    
    public void OnRegistrationFailed(int resultCode)
    {
        // The code is recorded before the handler runs, so it is in place if the error is
        // submitted below.
        SetRegistrationFailed(resultCode);
        Tracer.TraceWarning("Could not register by uis token " + resultCode);
        _handler.OnRegistrationFailed(resultCode);

        // When the status is not unregistered, the error waits for a failure transition in
        // OnConnectionStatusChanged.
        if (UcpConnectionStatusMethods.IsUnregistered(_status))
        {
            SubmitError();
        }
    }
    
    private void SetRegistrationFailed(int resultCode)
    {
        // The code is kept only while the stored value is 0. Codes 5 then 7 leave 5, while codes 0
        // then 7 leave 7.
        Interlocked.CompareExchange(ref _registrationFailedResultCode, resultCode, comparand: 0);
        _hasRegistrationFailed = true;
    }
    
    private void OnConnectingTimeout()
    {
        Tracer.TraceInformation($"Couldn't transit to Connected state in {ConnectionTimeoutSec} sec, current state {_status}");
        // Registration was already seen when the timer started, so the timeout reports success,
        // not an error.
        SubmitSuccess();
    }

    private void SubmitError()
    {
        // If the timeout and a Connected change both fire, only the first to flip the flag calls
        // the handler.
        if (Interlocked.CompareExchange(ref _submitSessionResultLock, 1, comparand: 0) != 0) return;
        
        _connectedStatusWatchDog.Stop();
        _handler.OnUcpError(_registrationFailedResultCode);
    }
    
    private void SubmitSuccess()
    {
        if (Interlocked.CompareExchange(ref _submitSessionResultLock, 1, comparand: 0) != 0) return;
        
        _connectedStatusWatchDog.Stop();
        _handler.OnUcpRegistered();
    }
}
