/*
 * Presents a native eka.IObject as IWirelessNetworkInfoProvider through BaseProxy, with one
 * explicit interface method.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Wireless
{
    internal class WirelessNetworkInfoProviderProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IWirelessNetworkInfoProvider
    {
        unsafe internal WirelessNetworkInfoProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Throws the exception from NativeObjectCall.Absent(), so infoList is never assigned and
        /// neither a ResultCode nor a network list reaches the caller.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Wireless.IWirelessNetworkInfoProvider.GetConnectedNetworks(out global::System.Collections.Generic.IList<WirelessNetworkInfo> @infoList) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
