/*
 * Presents a native eka.IObject as IContent; its constructor forwards the object and
 * service-locator pointers to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    internal class ContentProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IContent
    {
        unsafe internal ContentProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
