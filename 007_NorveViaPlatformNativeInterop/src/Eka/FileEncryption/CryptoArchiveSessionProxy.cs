using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    /// <summary>
    /// Wraps a native object; lifetime and the service locator are handled by BaseProxy.
    /// </summary>
    unsafe class CryptoArchiveSessionProxy : BaseProxy, ICryptoArchiveSession
    {
        internal unsafe CryptoArchiveSessionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
