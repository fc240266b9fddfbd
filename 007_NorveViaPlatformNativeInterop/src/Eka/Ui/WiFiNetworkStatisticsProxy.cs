/*
 * Wraps a native object as IWiFiNetworkStatistics through BaseProxy. SendStatistics takes no
 * arguments and throws the exception from NativeObjectCall.Absent() instead of returning a
 * ResultCode.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    internal class WiFiNetworkStatisticsProxy : Details.BaseProxy, IWiFiNetworkStatistics
    {
        unsafe internal WiFiNetworkStatisticsProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.IWiFiNetworkStatistics.SendStatistics() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
