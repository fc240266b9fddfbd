/*
 * Exposes a native object as IPresetExclusionsProvider. Both of its getters throw the exception
 * from NativeObjectCall.Absent() before writing their ref exclusions argument.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone
{
internal class PresetExclusionsProviderProxy : BaseProxy, IPresetExclusionsProvider {
    internal unsafe PresetExclusionsProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.IPresetExclusionsProvider.GetPresetExclusions(ref global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Exclusions @exclusions) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The mode string is not read, so an unknown, empty or null mode ends in the same
        /// exception as a known one, and exclusions keeps its value.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.IPresetExclusionsProvider.GetPresetExclusionsByMode(string @mode, ref global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Exclusions @exclusions) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
