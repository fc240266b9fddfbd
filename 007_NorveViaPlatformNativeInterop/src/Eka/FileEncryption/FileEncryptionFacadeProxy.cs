using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    /// <summary>
    /// Wraps a native object through BaseProxy, which keeps the object and service locator
    /// pointers.
    /// </summary>
    unsafe class FileEncryptionFacadeProxy : BaseProxy, IFileEncryptionFacade
    {
        internal unsafe FileEncryptionFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
