using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
	internal static class GeoLocationTraceExtensions
	{
		/// <summary>
		/// Traces the outcome of a location request; the coordinates themselves are not written.
		/// </summary>
		public static void TraceGetLocationResult(this ComponentTracer tracer, bool success, GeoLocation location)
		{
			tracer.TraceInformation($"GetLocation: success={success}, location received={location != null}");
		}
	}
}
