/*
 * Presents a native eka.IObject as IUserUrlReservationManager; the constructor forwards the object
 * and service-locator pointers to BaseProxy, and nothing else is declared.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class UserUrlReservationManagerProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IUserUrlReservationManager
    {
        unsafe internal UserUrlReservationManagerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
