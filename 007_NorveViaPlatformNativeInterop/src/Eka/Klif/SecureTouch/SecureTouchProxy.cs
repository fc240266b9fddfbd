/*
 * Declares only a constructor, which passes the native object and service locator pointers to
 * BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch
{
    internal class SecureTouchProxy : BaseProxy, ISecureTouch
    {
        internal unsafe SecureTouchProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
