/*
 * Receives the native region-list result and keeps the list in Regions. It then raises
 * RegionsReceived with the result code converted to the enum and the list.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.UcpRegistration.Services
{
	public sealed class RegionListCallback : UcpCallbackBase, IGetRegionListCallback
	{
		private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");

		public event RegionsReceivedHandler RegionsReceived;

		public IList<Region> Regions { get; private set; }

		public bool RegionListReceived(int resultCode, IList<Region> regions)
		{
			// Regions may be null, in which case the count is logged as empty.
			Trace.TraceInformation($"RegionListReceived result: {resultCode} ({(UcpResultCode) resultCode}), regions count: {regions?.Count}");
			Regions = regions;
			RegionsReceived?.Invoke((UcpResultCode) resultCode, regions);
			
			// True is returned for every result code, including failures.
			return true;
		}
	}
}
