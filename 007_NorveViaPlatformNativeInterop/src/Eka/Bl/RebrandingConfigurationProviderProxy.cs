/*
 * Exposes a native object as IRebrandingConfigurationProvider through BaseProxy. Its only member,
 * GetRebrandingConfiguration, throws the exception produced by NativeObjectCall.Absent() instead
 * of returning a RebrandingConfiguration.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class RebrandingConfigurationProviderProxy : Details.BaseProxy, IRebrandingConfigurationProvider
    {
        unsafe internal RebrandingConfigurationProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        global::NorveVia.Platform.NativeInterop.Eka.Bl.RebrandingConfiguration global::NorveVia.Platform.NativeInterop.Eka.Bl.IRebrandingConfigurationProvider.GetRebrandingConfiguration() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
