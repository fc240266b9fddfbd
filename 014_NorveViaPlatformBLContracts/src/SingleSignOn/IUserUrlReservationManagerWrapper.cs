using System;

namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Interface for a wrapper of the user reservation manager in HTTP.sys.
/// </summary>
public interface IUserUrlReservationManagerWrapper : IDisposable
{
    /// <summary>
    /// Attempts to reserve the specified URL.
    /// </summary>
    IUserUrlReservationGuardWrapper ReserveUrl(string url);
}
