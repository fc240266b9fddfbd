using System;

namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Interface for a wrapper of one URL reservation in HTTP.sys; disposing it releases the reservation.
/// </summary>
public interface IUserUrlReservationGuardWrapper : IDisposable
{
}
