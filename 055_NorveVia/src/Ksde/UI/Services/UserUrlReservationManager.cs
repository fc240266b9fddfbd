/*
 * Adapts the platform URL reservation manager to the UI interface. ReserveUrl wraps each returned
 * guard so callers release it through the wrapper, and Dispose disposes the wrapped manager.
 */
using System;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services;

public class UserUrlReservationManager : IUserUrlReservationManagerWrapper
{
    private IUserUrlReservationManager _manager;

    public UserUrlReservationManager(IUserUrlReservationManager manager)
    {
        Guard.ArgumentIsNotNull(manager);

        _manager = manager;
    }

    public void Dispose()
    {
        _manager.Dispose();
    }

    public IUserUrlReservationGuardWrapper ReserveUrl(String url)
    {
        return new UserUrlReservationGuard(_manager.ReserveUrl(url));
    }
}
