using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    /// <summary>
    /// Thin BaseProxy wrapper over a native portable-mode object.
    /// </summary>
    internal class PortableModeFacadeProxy : BaseProxy, IPortableModeFacade
    {
        internal unsafe PortableModeFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
    /// <summary>
    /// Thin BaseProxy wrapper over a native unlock-access object, built from the same pointer pair.
    /// </summary>
    internal class PortableVolumeUnlockAccessProxy : BaseProxy, IPortableVolumeUnlockAccess
    {
        internal unsafe PortableVolumeUnlockAccessProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
