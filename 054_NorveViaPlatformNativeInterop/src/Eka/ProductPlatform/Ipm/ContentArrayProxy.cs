/*
 * Presents a native eka.IObject as IContentArray, declaring just a constructor that hands both
 * native pointers to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    internal class ContentArrayProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IContentArray
    {
        unsafe internal ContentArrayProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
