using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Sso
{
    /// <summary>
    /// Proxy over a native object; the behaviour lives in BaseProxy.
    /// </summary>
    internal class UisTokenProviderProxy : Details.BaseProxy, IUisTokenProvider
    {
        /// <summary>
        /// Takes raw native pointers, so callers must pass pointers that stay valid for the base
        /// constructor.
        /// </summary>
        unsafe internal UisTokenProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
    }
}
