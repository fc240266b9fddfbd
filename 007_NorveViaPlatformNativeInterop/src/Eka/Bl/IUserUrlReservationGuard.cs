using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// The guard IUserUrlReservationManager.ReserveUrl returns: the URL stays reserved until it is
    /// disposed (the id is the one the proxy factory and the native wrapper use).
    /// </summary>
    [Interface(Id = 1570081926)]
    public interface IUserUrlReservationGuard : IUnknownInterface, IDisposable
    {
    }
}
