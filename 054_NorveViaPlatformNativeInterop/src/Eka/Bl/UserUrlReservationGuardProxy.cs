/*
 * Presents a native eka.IObject as IUserUrlReservationGuard, with a constructor that passes the
 * object and service-locator pointers straight to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class UserUrlReservationGuardProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IUserUrlReservationGuard
    {
        unsafe internal UserUrlReservationGuardProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
