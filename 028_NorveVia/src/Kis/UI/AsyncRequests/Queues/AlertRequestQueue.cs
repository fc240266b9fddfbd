/*
 * Alert request queue; the base class, given the factory, supplies all behaviour.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Kis.UI.AsyncRequests.Queues
{
	public class AlertRequestQueue : BaseRequestQueue
	{
		public AlertRequestQueue(IActionRequestResolverQueueFactory queueFactory)
			: base(queueFactory)
		{
		}
	}
}
