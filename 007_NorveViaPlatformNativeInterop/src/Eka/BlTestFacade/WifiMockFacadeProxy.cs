/*
 * Implements IWifiMockFacade over a native object held by BaseProxy. Creating a network, reporting
 * a connection and clearing network info each throw the value NativeObjectCall.Absent() returns.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
	internal class WifiMockFacadeProxy : BaseProxy, IWifiMockFacade
	{
		unsafe internal WifiMockFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IWifiMockFacade.CreateNetwork(global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.WifiNetwork @network) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither the ssid nor the connected flag is used, so true and false behave identically.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IWifiMockFacade.NotifyConnected(string @ssid, bool @connected) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IWifiMockFacade.ClearNetworksInfo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
