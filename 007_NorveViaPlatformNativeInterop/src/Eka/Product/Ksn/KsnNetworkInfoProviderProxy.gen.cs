/*
 * Wraps a native object as IKsnNetworkInfoProvider, whose three getters each throw the exception
 * from NativeObjectCall.Absent() before writing their ref argument.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksn
{
internal class KsnNetworkInfoProviderProxy : BaseProxy, IKsnNetworkInfoProvider {
    internal unsafe KsnNetworkInfoProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Ksn.IKsnNetworkInfoProvider.GetNetworkStatus(ref bool @isPrivateOn) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// A caller's eula string, null or not, is left as it was when the exception leaves,
        /// because the method writes nothing first.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Ksn.IKsnNetworkInfoProvider.GetNksnEula(ref string @eula) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Ksn.IKsnNetworkInfoProvider.GetKsnType(ref global::NorveVia.Platform.NativeInterop.Eka.Product.Ksn.KsnNetworkType @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
