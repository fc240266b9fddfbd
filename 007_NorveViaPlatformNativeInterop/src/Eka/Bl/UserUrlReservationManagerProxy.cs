/*
 * Passes the native pointers to BaseProxy, and its explicit ReserveUrl throws the exception from
 * NativeObjectCall.Absent() without examining the url, so no IUserUrlReservationGuard is returned.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class UserUrlReservationManagerProxy : BaseProxy, IUserUrlReservationManager
    {
        internal unsafe UserUrlReservationManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        // The native manager is the product's: without it the call fails.
        IUserUrlReservationGuard IUserUrlReservationManager.ReserveUrl(string url) => throw NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
