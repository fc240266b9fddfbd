/*
 * Exposes a native object as IWifiAnalyzer through BaseProxy. It declares adapter listing, access
 * points per adapter Guid, and the full lists of ranges and channels, and each member throws the
 * exception from NativeObjectCall.Absent().
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    internal class WifiAnalyzerProxy : Details.BaseProxy, IWifiAnalyzer
    {
        unsafe internal WifiAnalyzerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        /// <summary>
        /// GetAdapters reports through a ResultCode and an out list, while the other three members
        /// return their lists directly. None of them returns here, because the throw comes first.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.IWifiAnalyzer.GetAdapters(out global::System.Collections.Generic.IList<WlanAdapterInfo> @adapters) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<WifiAccessPointInfo> global::NorveVia.Platform.NativeInterop.Eka.Ui.IWifiAnalyzer.GetWifiAccessPointsAvailableForAdapter(global::System.Guid @adapterId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<WifiRange> global::NorveVia.Platform.NativeInterop.Eka.Ui.IWifiAnalyzer.GetAllRanges() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<WifiChannel> global::NorveVia.Platform.NativeInterop.Eka.Ui.IWifiAnalyzer.GetAllChannels() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
