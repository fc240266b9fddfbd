/*
 * Wraps a native object pointer and a service locator pointer as an IPresetExclusionsProvider by
 * passing both to BaseProxy. Neither interface method forwards to native code.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Preset
{
    /// <summary>
    /// The class is internal and its constructor takes raw native pointers, so instances are
    /// created only inside this interop library.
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
        /// <summary>
        /// Calling this method always throws the exception returned by NativeObjectCall.Absent().
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Preset.IPresetExclusionsProvider.GetPresetExclusions(ref global::NorveVia.Platform.NativeInterop.Eka.Product.Preset.Exclusions @exclusions) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This method throws the same exception as GetPresetExclusions.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Preset.IPresetExclusionsProvider.GetPresetExclusionsByMode(string @mode, ref global::NorveVia.Platform.NativeInterop.Eka.Product.Preset.Exclusions @exclusions) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
