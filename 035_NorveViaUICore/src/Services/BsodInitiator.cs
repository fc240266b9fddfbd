using System;
using System.Threading;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Services
{
	/// <summary>
	///     This class generate event for BSOD initiating in UI Add-on process.
	/// </summary>
	public static class BsodInitiator
	{
		/// <summary>
		///     Generate BSOD for UI Add-on process.
		/// </summary>
		public static void GenerateBsod()
		{
			// Signals a named global auto-reset event. The signal is lost if no other process
			// holds that event open when this handle is disposed.
			using ( var request = new EventWaitHandle(false,
				EventResetMode.AutoReset,
				"Global\\{3BB30030-382D-4792-8A27-35F6B8304630}",
				out _ ) )
			{
				request.Set();
				Tracer.TraceWarning("BSOD event was generated");
			}
		}

		private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Exception);
	}
}
