/*
 * Proxy for a native IBrowserMonitor, built through BaseProxy from IObject and IServiceLocator
 * pointers. Its seven explicit members query browsers by process id, by BrowserType and user, and
 * for hypervisor and startup details. Each one throws the exception from
 * NativeObjectCall.Absent(), so no bool is returned and no ref argument is written.
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
internal class BrowserMonitorProxy : BaseProxy, IBrowserMonitor
{
	unsafe internal BrowserMonitorProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// browserInstanceId is left as passed, and the pid is not examined.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.IBrowserMonitor.GetSafeBrowserInstanceId(long @pid, ref ulong @browserInstanceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.IBrowserMonitor.IsSafeBrowser(long @pid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.IBrowserMonitor.GetBrowserProtectionState(long @pid, ref uint @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither the type, the userId nor includeLightAgents changes the outcome.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.IBrowserMonitor.HasSafeBrowsersOfType(global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.BrowserType @type, string @userId, bool @includeLightAgents) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref rootPids list is neither replaced nor filled.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.IBrowserMonitor.GetAllRootSafeBrowsers(ref global::System.Collections.Generic.IList<long> @rootPids, bool @includeLightAgents) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// result keeps its incoming HypervisorSupportState value, because the call throws first.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.IBrowserMonitor.GetSafeBrowserHypervisorProtectionStatus(long @pid, ref global::NorveVia.Platform.NativeInterop.Eka.Bl.HypervisorSupportState @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The same holds for info: no SafeBrowserStartupInfo is written.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.IBrowserMonitor.GetSafeBrowserStartupInfo(long @pid, ref global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowserStartupInfo @info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
