using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Kis.UI.AsyncRequests.Queues
{
	/// <summary>
	/// The alert queue of critical alerts: an alert queue over its own native queue factory, so
	/// critical alerts are kept apart from the normal ones.
	/// </summary>
	public sealed class CriticalAlertRequestQueue : AlertRequestQueue
	{
		public CriticalAlertRequestQueue(IActionRequestResolverQueueFactory queueFactory)
			: base(queueFactory)
		{
		}
	}
}
