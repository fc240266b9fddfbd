using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    /// <summary>
    /// Proxy for the news provider; the native object and locator are passed to the base.
    /// </summary>
    internal class IpmNewsProviderProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IIpmNewsProvider
    {
        unsafe internal IpmNewsProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
