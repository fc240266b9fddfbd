/*
 * Wraps a platform URL reservation guard behind the UI-side interface; disposing the wrapper
 * disposes the wrapped guard, ending that reservation.
 */
using System;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services;

public class UserUrlReservationGuard : IUserUrlReservationGuardWrapper
{
    private IUserUrlReservationGuard _guard;

    public UserUrlReservationGuard(IUserUrlReservationGuard guard)
    {
        Guard.ArgumentIsNotNull(guard);
        _guard = guard;
    }

    public void Dispose()
    {
        _guard.Dispose();
    }
}
