/*
 * Declares nothing beyond a constructor, which passes the native object and service locator
 * pointers to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class UserUrlReservationGuardProxy : BaseProxy, IUserUrlReservationGuard
    {
        internal unsafe UserUrlReservationGuardProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
