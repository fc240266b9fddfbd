/*
 * Proxy exposing a native object as IInitModeResetter; the constructor forwards the object and
 * locator pointers to BaseProxy.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    internal class InitModeResetterProxy : BaseProxy, IInitModeResetter
    {
        internal unsafe InitModeResetterProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
