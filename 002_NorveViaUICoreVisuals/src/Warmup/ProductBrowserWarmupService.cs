/*
 * Resolves the Edge browser factory and builds one control on a dedicated thread. It calls Warmup
 * on the control, disposes it, and blocks the caller until that thread ends.
 */
namespace NorveVia.UI.Core.Visuals.Warmup
{
	using NorveVia.UI.Core.Visuals.Helpers;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.IoC;
	using System.Threading;

	public static class ProductBrowserWarmupService
	{
		public static void Warmup()
		{
			var thread = WarmupWebBrowserAsync();
			thread.Join();
		}

		private static Thread WarmupWebBrowserAsync()
		{
			var browserFactory = Guard.EnsureIsNotNull( ServiceLocator.GetService<IEdgeBrowserControlFactory>() );
			var thread = new Thread( () =>
				{
					using var control = browserFactory.Create();
					control.Warmup();
				} );
			// This has to come before Start, because .NET rejects SetApartmentState on a thread
			// that has already started.
			thread.SetApartmentState( ApartmentState.STA );
			thread.Start();
			return thread;
		}
	}
}
