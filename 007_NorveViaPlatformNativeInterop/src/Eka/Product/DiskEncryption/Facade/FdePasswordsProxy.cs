/*
 * Binds a native object and service locator to IFdePasswords through BaseProxy. It declares no
 * members of its own beyond the constructor.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using EncryptionCommon = NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;

namespace NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade
{ 
    unsafe class FdePasswordsProxy : BaseProxy, IFdePasswords
    { 
        internal unsafe FdePasswordsProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
