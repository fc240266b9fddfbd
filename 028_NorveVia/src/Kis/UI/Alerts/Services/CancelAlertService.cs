namespace NorveVia.Kis.UI.Alerts.Services;

using System.Collections.Concurrent;
using NorveVia.Kis.UI.AsyncRequests.Alerts.Handlers;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// Keeps the alert requests that are being shown to the user, from the first pass of an alert
/// until its result is set.
/// </summary>
public sealed class CancelAlertService
{
    private readonly ConcurrentDictionary<IAlertRequest, byte> _pendingAlertRequests = new();

    /// <summary>
    /// Registers an alert request while it is pending.
    /// </summary>
    /// <param name="alertRequest">Alert request.</param>
    public void RegisterAlertRequest(IAlertRequest alertRequest)
    {
        Guard.ArgumentIsNotNull(alertRequest);
        _pendingAlertRequests.TryAdd(alertRequest, 0);
    }

    /// <summary>
    /// Unregisters an alert request that is no longer pending.
    /// </summary>
    /// <param name="alertRequest">Alert request.</param>
    public void UnregisterAlertRequest(IAlertRequest alertRequest)
    {
        Guard.ArgumentIsNotNull(alertRequest);
        _pendingAlertRequests.TryRemove(alertRequest, out _);
    }
}
