/*
 * Presents a native eka.IObject as IWlanAccessLimitationStatus; the constructor hands the object
 * and service-locator pointers to BaseProxy, and there are no other members.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class WlanAccessLimitationStatusProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IWlanAccessLimitationStatus
    {
        unsafe internal WlanAccessLimitationStatusProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
