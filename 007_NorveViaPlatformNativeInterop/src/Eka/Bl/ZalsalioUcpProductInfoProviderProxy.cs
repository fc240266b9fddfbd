/*
 * Passes the native pointers to BaseProxy; GetZalsalioUcpProductInfo throws the exception from
 * NativeObjectCall.Absent() before touching its ref list, so the caller's list reference stays as
 * it was and no bool result is produced.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class ZalsalioUcpProductInfoProviderProxy : BaseProxy, IZalsalioUcpProductInfoProvider
    {
        internal unsafe ZalsalioUcpProductInfoProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioUcpProductInfoProvider.GetZalsalioUcpProductInfo(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.UcpConnectedProductInfo> @zalsalioUcpProductInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
