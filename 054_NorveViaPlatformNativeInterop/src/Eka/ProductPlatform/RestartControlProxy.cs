/*
 * Proxy exposing a native object as IRestartControl; the constructor forwards the object and
 * locator pointers to BaseProxy.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    internal class RestartControlProxy : BaseProxy, IRestartControl
    {
        internal unsafe RestartControlProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
