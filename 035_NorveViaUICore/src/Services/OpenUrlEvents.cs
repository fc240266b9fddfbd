using System;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Services
{
	/// <summary>
	/// Provides notifications about urls opening requests.
	/// </summary>
	public static class OpenUrlEvents
	{
		/// <summary>
		/// Defines an event that corresponds to open url request.
		/// </summary>
		public static event Action<OpenUrlEventContext> UrlOpened = _ => { };

		/// <summary>
		/// Notifies subscribers about new open url request.
		/// </summary>
		/// <param name="url">Requested url.</param>
		public static void RaiseUrlOpened(string url)
		{
			// The full URL is written to the trace before subscribers run.
			Trace.TraceInformation($"Raise UrlOpened event for url: {url}");
			// The event starts with a no-op handler that outside code cannot remove, so invoking
			// it works with no subscribers.
			UrlOpened?.Invoke(new OpenUrlEventContext(url));
		}

		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);
	}
}
