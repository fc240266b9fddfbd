/*
 * Keeps a UI-facing copy of the client's connection status and exposes account facts read from the
 * client. The constructor subscribes to connection-status, registration-failure and owner-id
 * events. It then reads the status once, so ConnectionStatus has a value before any event. Status
 * events update the property on the UI thread and raise StatusChanged. A registration failure
 * re-reads the status directly without raising StatusChanged, and an owner-id change raises
 * AccountChanged. The remaining properties query the client on every read.
 */
namespace NorveVia.Ksde.UI.Ucp.Service;

using System;
using System.Diagnostics;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Rebranding;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

public sealed class UcpService : IUcpClientWrapper
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.Ucp);
    
    private readonly IUcpClient _ucpClient;
    private readonly IRebrandingParameters _rebrandingParameters;
    private readonly UcpConnectionStatusEventSubscription _connectionStatusHandler;
    private readonly UcpAccountStatusEventSubscription _accountStatusHandler;
    private readonly UcpOwnerIdChangedEventSubscription _ucpOwnerIdChangedEventHandler;

    public UcpService(
        IUcpClient ucpClient,
        IRebrandingParameters rebrandingParameters,
        UcpConnectionStatusEventSubscription ucpStatusSubscription,
        UcpAccountStatusEventSubscription ucpAccountStatusSubscription, 
        UcpOwnerIdChangedEventSubscription ucpOwnerIdChangedEventSubscription)
    {
        Guard.ArgumentIsNotNull(ucpClient);
        Guard.ArgumentIsNotNull(rebrandingParameters);
        Guard.ArgumentIsNotNull(ucpStatusSubscription);
        Guard.ArgumentIsNotNull(ucpAccountStatusSubscription);
        Guard.ArgumentIsNotNull(ucpOwnerIdChangedEventSubscription);
        
        _ucpClient = ucpClient;
        _rebrandingParameters = rebrandingParameters;
        _connectionStatusHandler = ucpStatusSubscription;
        _accountStatusHandler = ucpAccountStatusSubscription;
        _ucpOwnerIdChangedEventHandler = ucpOwnerIdChangedEventSubscription;

        // Subscribing before the first read means a change after that read still arrives as an
        // event.
        SubscribeToEvents();
        UpdateConnectionStatus();
    }
    
    /// <summary>
    /// Each event starts with an empty handler, so it can be raised without a null check.
    /// </summary>
    public event DataEventHandler<ConnectionStatus> StatusChanged = (_, _) => {};
    
    public event Action<UcpWizardType> SuccessInteractionRequested = _ => {};
    
    public event EventHandler AccountChanged = (_, _) => { };

    public ConnectionStatus ConnectionStatus { get; private set; }

    /// <summary>
    /// Nothing is cached; each read asks the client again.
    /// </summary>
    public string OwnerId => _ucpClient.TryGetUcpOwnerId();
    
    public string UserId => _ucpClient.TryGetUserId();

    public bool IsRegistered => UcpConnectionStatusMethods.IsRegistered(ConnectionStatus);

    public bool IsRegisteredAndNotAnonymous => IsRegistered && !IsAnonymousLicense;

    /// <summary>
    /// True only when the rebranding flag is set and the user is not registered with a
    /// non-anonymous license. For example, a registered anonymous license with the flag on gives
    /// true.
    /// </summary>
    public bool ShouldDisableAnonymousActivation => !IsRegisteredAndNotAnonymous  && _rebrandingParameters.ShouldDisableAnonymousActivation;

    public bool IsAnonymousLicense => _ucpClient.GetAnonymousState() == AccountAnonymousState.Anonymous;

    public bool IsConfirmed => _ucpClient.GetConfirmationState() == RegistrationConfirmationState.Confirmed;
    
    public void RequestAccountStatusUpdate()
    {
        Trace.TraceInformation("Start RequestAccountStatusUpdate");
        _ucpClient.RequestAccountStatusUpdate();
    }

    public void RequestSuccessInteraction(UcpWizardType type)
    {
        SuccessInteractionRequested(type);
    }

    private void SubscribeToEvents()
    {
        _connectionStatusHandler.OnConnectionStatusChangedEvent += OnUcpStatusChanged;
        _accountStatusHandler.OnRegistrationFailedEvent += OnRegistrationFailed;
        _ucpOwnerIdChangedEventHandler.OnUcpOwnerIdChangedEvent += OnUcpOwnerIdChanged;
    }
    
    private void OnUcpStatusChanged(ConnectionStatus connectionStatus)
    {
        // The update runs asynchronously on the UI thread, so code reading ConnectionStatus right
        // after the native event may still see the old value.
        Executers.InUiAsync(() =>
        {
            ConnectionStatus = connectionStatus;
            Trace.TraceInformation($"Connection status changed to {ConnectionStatus}");
            
            StatusChanged(this, new DataEventArgs<ConnectionStatus>(ConnectionStatus));    
        });
    }

    private void OnRegistrationFailed(int errorCode)
    {
        // The integer is cast to the result-code enum only so the log shows a readable value.
        var ucpResultCode = (UcpResultCode)errorCode;
        Trace.TraceWarning($"Registration failed. Error={ucpResultCode}");
        // The status is re-read on the calling thread here, and StatusChanged is not raised.
        UpdateConnectionStatus();
    }
    
    private void UpdateConnectionStatus()
    {
        ConnectionStatus = _ucpClient.GetConnectionStatus();
        Trace.TraceInformation($"Connection status = {ConnectionStatus}");
    }

    
    /// <summary>
    /// The new id is ignored; subscribers learn only that it changed and must read OwnerId
    /// themselves.
    /// </summary>
    private void OnUcpOwnerIdChanged(string myAccountId)
    {
        AccountChanged(this, EventArgs.Empty);
    }
}
