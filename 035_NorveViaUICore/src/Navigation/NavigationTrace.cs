/*
 * Holds one tracer for navigation code, created when the class is first used.
 */
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Navigation;

public static class NavigationTrace
{
	public static ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Navigation);
}
