/*
 * ReserveUrl takes the URL as a string and hands back an IUserUrlReservationGuard for that
 * reservation.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x9002fe64)]
    public interface IUserUrlReservationManager : IUnknownInterface, IDisposable
    {
        IUserUrlReservationGuard ReserveUrl(string url);
    }
}
