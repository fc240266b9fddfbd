/*
 * Caches the UCP connection status and republishes native status changes as the
 * ConnectionStatusChanged event. If the availability checker reports the service unavailable at
 * construction, no client or subscription is created. In that case the status stays Unregistered
 * and the event is never raised. Otherwise the status is fetched on the first read and then
 * overwritten by each notification.
 */
using System;
using NorveVia.Kis.BL.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;
namespace NorveVia.Kis.UI.Ucp.Services;

public sealed class UcpConnectionStatusService : IUcpConnectionStatusService
{
    private readonly IUcpClient _ucpClient;
    private readonly UcpConnectionStatusEventSubscription _connectionStatusHandler;
    /// <summary>
    /// Null means not fetched yet. A failed fetch leaves it null, so the next read retries.
    /// </summary>
    private UcpConnectionStatus? _connectionStatus;

    public UcpConnectionStatusService(IUcpServiceAvailabilityChecker ucpAvailabilityChecker, Lazy<IUcpClient> ucpClientProvider, Lazy<UcpConnectionStatusEventSubscription> ucpStatusSubscriptionProvider)
    {
        Guard.ArgumentIsNotNull(ucpAvailabilityChecker, parameterName: "ucpAvailabilityChecker");
        Guard.ArgumentIsNotNull(ucpClientProvider, parameterName: "ucpClientProvider");
        Guard.ArgumentIsNotNull(ucpStatusSubscriptionProvider, parameterName: "ucpStatusSubscriptionProvider");
        if (ucpAvailabilityChecker.IsServiceAvailable)
        {
            _ucpClient = ucpClientProvider.Value;
            _connectionStatusHandler = ucpStatusSubscriptionProvider.Value;
            // Checks the resolved subscription itself, because the Lazy may produce null.
            Guard.ArgumentIsNotNull(_connectionStatusHandler, parameterName: "_connectionStatusHandler");
            _connectionStatusHandler.OnConnectionStatusChangedEvent += OnUcpStatusChanged;
        }
        else
        {
            _connectionStatus = UcpConnectionStatus.Unregistered;
        }
    }

    /// <summary>
    /// Starts with an empty delegate, so raising the event needs no null check when nothing is
    /// subscribed.
    /// </summary>
    public event DataEventHandler<UcpConnectionStatus> ConnectionStatusChanged = EmptyDelegate.For<DataEventHandler<UcpConnectionStatus>>();

    public UcpConnectionStatus ConnectionStatus
    {
        get
        {
            if (!_connectionStatus.HasValue)
            {
                NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus connectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus.Unregistered;
                // Reached only when the service was available, because the unavailable path sets
                // the status in the constructor.
                Guard.ArgumentIsNotNull(_ucpClient, parameterName: "_ucpClient");
                if (_ucpClient.GetConnectionStatus(ref connectionStatus))
                {
                    _connectionStatus = connectionStatus;
                    Trace.TraceInformation($"Connection status = {_connectionStatus.Value}");
                }
                else
                {
                    Trace.TraceWarning("Can`t get connection status");
                }
            }

            // After a failed fetch, Unregistered is returned without being cached.
            return _connectionStatus ?? UcpConnectionStatus.Unregistered;
        }
    }

    private void OnUcpStatusChanged(NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus connectionStatus)
    {
        Trace.TraceMethodStart($"connectionStatus={connectionStatus}");
        UcpConnectionStatus ucpConnectionStatus = connectionStatus;
        // The cache is updated before raising the event, so handlers that read ConnectionStatus
        // see the new value.
        _connectionStatus = ucpConnectionStatus;
        Trace.TraceMethodInfo($"Connection status changed to {ucpConnectionStatus}");
        // Raised for every notification, even when the value equals the previous one. Pair checks
        // such as HasConnected can filter out repeats.
        ConnectionStatusChanged(this, new DataEventArgs<UcpConnectionStatus>(ucpConnectionStatus));
    }

    private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");
}
