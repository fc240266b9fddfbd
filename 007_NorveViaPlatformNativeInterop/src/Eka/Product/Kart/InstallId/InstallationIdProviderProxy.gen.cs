/*
 * Exposes a native object as IInstallationIdProvider. GetId throws the exception returned by
 * NativeObjectCall.Absent(), so the caller's ref Guid keeps its value and no bool result is
 * returned.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.InstallId
{
internal class InstallationIdProviderProxy : BaseProxy, IInstallationIdProvider {
    internal unsafe InstallationIdProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.InstallId.IInstallationIdProvider.GetId(ref global::System.Guid @id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
