/*
 * Wraps a native performance-tool statistics object as IPerfToolStat through BaseProxy; its single
 * alert method throws via NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.Stat
{
	internal class PerfToolStatProxy : BaseProxy, IPerfToolStat
	{
		internal unsafe PerfToolStatProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
        /// <summary>
        /// The event group, action and EkaStruct payload are not read or sent; the call throws
        /// before any ResultCode exists.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.Stat.IPerfToolStat.SendFeatureUsageAlert(global::NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup @eventGroup, global::NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction @eventAction, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @payload) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
