/*
 * Adds a 40 second registration watchdog to the status watcher. StartRegistrationWatchDog arms it.
 * Any outcome, or the move to waiting for Connected, stops it. If it fires first, it records a
 * failure code and submits an error.
 */
using System;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.Kis.UI.Ucp.Services
{
	public sealed class UcpStatusWatcherWithRegistrationTimeout : UcpStatusWatcher
	{
		private static readonly TimeSpan BrinenoPortalTimeout = TimeSpan.FromSeconds(40);
		private readonly ITimer _watchDog;
		
		public UcpStatusWatcherWithRegistrationTimeout(IUcpStatusHandler handler)
			: base(handler)
		{
			_watchDog = TimerFactory.CreateOnTp(OnRegistrationTimeout, BrinenoPortalTimeout);
		}
		
		public void StartRegistrationWatchDog()
		{
			_watchDog.Start(true);
		}
		
		protected override void OnUcpRegistered()
		{
			_watchDog.Stop();
			base.OnUcpRegistered();
		}

		protected override void OnWaitingForConnected()
		{
			// Once registered, the base class's 30 second connect watchdog takes over from this
			// one.
			_watchDog.Stop();
			base.OnWaitingForConnected();
		}

		protected override void OnUcpError()
		{
			_watchDog.Stop();
			base.OnUcpError();
		}

		private void OnRegistrationTimeout()
		{
			Tracer.TraceInformation($"BRINENO registration timeout({BrinenoPortalTimeout.TotalSeconds} sec)");
			_watchDog.Stop();
			// The code is stored only if no earlier failure code was recorded. SubmitError then
			// loses if an outcome was already submitted.
			SetRegistrationFailed(-2147483103);
			SubmitError();
		}
	}
}
