/*
 * Bool-driven helpers over ITimer that choose a start delay, or choose between starting and
 * stopping, and return the timer's own result.
 */
using System;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.UI.Core.Threading
{
	public static class TimerExtensions
	{
		public static bool Start(this ITimer timer, bool awaitInterval)
		{
			// awaitInterval true passes the timer's Interval as the argument; false passes the
			// default value of that type.
			return timer.Start(awaitInterval ? timer.Interval : default);
		}

		public static bool Restart(this ITimer timer, bool awaitInterval)
		{
			return timer.Restart(awaitInterval ? timer.Interval : default);
		}

		public static bool Set(this ITimer timer, bool isRunning, TimeSpan? delay = default)
		{
			// isRunning true starts with the optional delay, null when omitted; false stops and
			// ignores delay.
			return isRunning ? timer.Start(delay) : timer.Stop();
		}
	}
}
