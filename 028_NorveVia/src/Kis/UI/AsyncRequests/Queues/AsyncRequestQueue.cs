/*
 * Sealed async request queue; the base class, built from the factory, supplies all behaviour.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Kis.UI.AsyncRequests.Queues
{
	public sealed class AsyncRequestQueue : BaseRequestQueue
	{
		public AsyncRequestQueue(IActionRequestResolverQueueFactory queueFactory)
			: base(queueFactory)
		{
		}
	}
}
