using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.Stat
{
	/// <summary>
	/// Wraps a native object and service locator for performance statistics.
	/// </summary>
	internal class PerfToolStatProxy : BaseProxy, IPerfToolStat
	{
		internal unsafe PerfToolStatProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
	}
}
