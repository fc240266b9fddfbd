/*
 * Adapters that expose the native URL reservation manager and its reservation guards through the
 * wrapper interfaces. Each Dispose call is forwarded to the wrapped native object. ReserveUrl
 * passes the URL to the native manager and wraps the guard it returns.
 */
namespace NorveVia.Kis.UI.Services
{
    using NorveVia.Platform.BL.Contracts.SingleSignOn;
    using Platform.NativeInterop.Eka.Bl;
    using NorveVia.UI.Framework.Guards;

    public class UserUrlReservationGuard : IUserUrlReservationGuardWrapper
    {
        private IUserUrlReservationGuard _guard;

        public UserUrlReservationGuard(IUserUrlReservationGuard guard)
        {
            // A null guard fails here, so Dispose always has an object to forward to.
            Guard.ArgumentIsNotNull(guard, nameof(guard));

            _guard = guard;
        }

        public void Dispose()
        {
            _guard.Dispose();
        }
    }

    public class UserUrlReservationManager : IUserUrlReservationManagerWrapper
    {
        private IUserUrlReservationManager _manager;

        public UserUrlReservationManager(IUserUrlReservationManager manager)
        {
            Guard.ArgumentIsNotNull(manager, nameof(manager));

            _manager = manager;
        }

        public void Dispose()
        {
            _manager.Dispose();
        }

        public IUserUrlReservationGuardWrapper ReserveUrl(string url)
        {
            // Every call creates a new wrapper around the guard that the native manager returns;
            // disposing the wrapper disposes that guard.
            return new UserUrlReservationGuard(_manager.ReserveUrl(url));
        }
    }
}
