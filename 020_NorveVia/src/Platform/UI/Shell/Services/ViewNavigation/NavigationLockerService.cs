/*
 * Makes callers wait while an INavigationLocker forbids navigation. The locker comes from a
 * factory wrapped in Lazy, so it is created on the first check rather than in the constructor.
 * Both public methods run the same check.
 */
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ViewNavigation;
using System;

namespace NorveVia.Platform.UI.Shell.Services.ViewNavigation
{
	public sealed class NavigationLockerService : INavigationLockerService
	{
		public NavigationLockerService(Func<INavigationLocker> navigationLockerFactory)
		{
			Guard.ArgumentIsNotNull(navigationLockerFactory);
			_navigationLocker = new Lazy<INavigationLocker>(navigationLockerFactory);
		}


		public void WaitForNavigationAllowed()
		{
			IfNavigationDisabledWaitUntilBecomeAvailable();
		}


		public void IfNavigationDisabledWaitUntilBecomeAvailable()
		{
			// When navigation is already allowed this returns at once without tracing. Otherwise
			// it traces, calls WaitAllowNavigation, and traces again once that call returns.
			if (!_navigationLocker.Value.IsNavigationAllowed())
			{
				NavigationTrace.Tracer.TraceInformation("NavigationLocker: Navigation is blocked by locker. Waiting for navigation allowed...");

				_navigationLocker.Value.WaitAllowNavigation();

				NavigationTrace.Tracer.TraceInformation("NavigationLocker: Navigation was blocked by locker. Now navigation is allowed.");
			}
		}


		private readonly Lazy<INavigationLocker> _navigationLocker;
	}
}
