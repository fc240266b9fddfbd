using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Preset
{
    /// <summary>
    /// Thin proxy; all behaviour comes from BaseProxy, which receives the native object and service
    /// locator.
    /// </summary>
    internal class PresetExclusionsProviderProxy :  BaseProxy, IPresetExclusionsProvider
    {
        /// <summary>
        ///  Constructor that accepts an unmanaged pointer. NEVER call it from outside the native interop library.
        /// </summary>
        internal unsafe PresetExclusionsProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
