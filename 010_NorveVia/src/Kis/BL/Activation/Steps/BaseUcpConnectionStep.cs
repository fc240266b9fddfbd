using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
/// Base for steps that start a UCP connection and undo it when the step is abandoned.
/// </summary>
abstract class BaseUcpConnectionStep : BaseUcpRequestStep
{
    protected abstract void OnUcpConnected();

    protected BaseUcpConnectionStep()
    {
        OnRequestStarted += () => IsConnectionAttempted = true;
    }

    public override void OnCancelled()
    {
        // No disconnect if no request was started, or if cancelling happened because the licence
        // was resolved or activation completed.
        var shouldDisconnect = IsConnectionAttempted && ShouldDisconnectOnCancellation &&
            ExecutionContext.CancellationReason is not (CancellationReason.LicenseReferenceResolved
                or CancellationReason.ActivationCompleted);
        
        if (shouldDisconnect && !ExecutionContext.IsActivationAcquired)
        {
            // If dialog was closed - step is already cancelled, no need in stopping ucp task in this case
            // If task still in-progress we will receive callbacks, and CancellationReason will be kept.
            // Please do not trust the step controller to do this. In some cases it could be too late.
            if(Services.StartUcpDisconnect(ExecutionContext, 
                   (_, _) => { }, 
                   Services.RevokeMyKAgreements))
            {
                // Agreement statuses are reset only when the disconnect actually started.
                ResetBrinenoAgreementStatuses();
            }
        }

        base.OnCancelled();
    }

    public override void Cleanup()
    {
        base.Cleanup();
        Services.UcpConnectionStatusEvent.OnConnectionStatusChangedEvent -= OnUcpConnectionStatusChanged;
        Services.UcpAccountStatusEvent.OnRegistrationFailedEvent -= ReportError;

        // A connection that was attempted but never completed is torn down, unless the subclass
        // handles registration failure itself.
        if (HandleRegistrationFailure && IsConnectionAttempted && !_isConnected)
        {
            Services.StartUcpDisconnect(ExecutionContext, (_, _) => { }, () => { });
        }
    }

    public override void StoreState(IActivationStateStorage storage)
    {
        storage.StoreConnectionState(IsConnectionAttempted);
        base.StoreState(storage);
    }

    /// <summary>
    /// Gets a value indicating whether registration failure should be handled by the step or not. The default is true.
    /// Result events other than connected and registration failed will be still handled.
    /// </summary>
    protected virtual bool HandleRegistrationFailure => true;

    protected virtual bool ShouldDisconnectOnCancellation => true;

    protected bool IsConnectionAttempted { get; private set; }

    protected void SubscribeUcpEvents()
    {
        Services.UcpConnectionStatusEvent.OnConnectionStatusChangedEvent += OnUcpConnectionStatusChanged;
        if (HandleRegistrationFailure)
        {
            Services.UcpAccountStatusEvent.OnRegistrationFailedEvent += ReportError;
        }
    }

    protected override void RetryRequest()
    {
        // Retrying replays the last requesting state; with none recorded, nothing happens.
        if (RequestingState is { } state)
        {
            ReportState(state, this);
        }
    }

    private void OnUcpConnectionStatusChanged(ConnectionStatus status)
    {
        if (status.IsConnected())
        {
            _isConnected = true;
            // Cleanup runs before the callback so event handlers are unsubscribed and the
            // connected flag blocks the disconnect inside Cleanup.
            Cleanup();
            OnUcpConnected();
        }
    }

    private bool _isConnected;
}
