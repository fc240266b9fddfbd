/*
 * Proxy for IBrowserPluginsInfoProvider, built on BaseProxy from a native object pointer and a
 * service locator pointer. GetInfo and OpenAddPluginUrl both throw the exception from
 * NativeObjectCall.Absent(), so neither returns a ResultCode nor assigns infos.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class BrowserPluginsInfoProviderProxy : Details.BaseProxy, IBrowserPluginsInfoProvider
    {
        /// <summary>
        /// Both pointers go straight to BaseProxy, and this class keeps no state of its own.
        /// </summary>
        unsafe internal BrowserPluginsInfoProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IBrowserPluginsInfoProvider.GetInfo(out global::System.Collections.Generic.IList<BrowserPluginInfo> @infos) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IBrowserPluginsInfoProvider.OpenAddPluginUrl(global::NorveVia.Platform.NativeInterop.Eka.Bl.SupportedBrowsers @browserId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
