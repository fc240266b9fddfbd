/*
 * Shares one tracer, named "ParentalControl", across the parental-control service code.
 */
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public static class ParCtrlTrace
	{
		public static readonly ComponentTracer Tracer = ComponentTracer.Get("ParentalControl");	
    }
}
