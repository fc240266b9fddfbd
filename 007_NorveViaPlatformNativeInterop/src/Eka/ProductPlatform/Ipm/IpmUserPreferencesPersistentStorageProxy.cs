using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    /// <summary>
    /// This is a thin wrapper whose native object and service locator are handed directly to
    /// BaseProxy.
    /// </summary>
    internal class IpmUserPreferencesPersistentStorageProxy : BaseProxy, IIpmUserPreferencesPersistentStorage
    {
        internal unsafe IpmUserPreferencesPersistentStorageProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
