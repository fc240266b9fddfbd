using System;
using System.Threading;

namespace NorveVia.Kis.UI.CompromisedAccounts.Common
{
	/// <summary>
	/// Moves a progress bar from 0 to maxProgress over delay: each tick calls onTick, which adds
	/// ProgressBarTick to the bar; when delay has passed the timer stops and calls onExpired.
	/// </summary>
	public sealed class ProgressBarTimer
	{
		private static readonly TimeSpan Interval = TimeSpan.FromMilliseconds(100);

		private readonly Action _onTick;
		private readonly Action _onExpired;
		private readonly int _tickCount;
		private readonly object _sync = new object();
		private Timer _timer;
		private int _ticks;

		public ProgressBarTimer(Action onTick, Action onExpired, TimeSpan delay, double maxProgress)
		{
			_onTick = onTick ?? throw new ArgumentNullException(nameof(onTick));
			_onExpired = onExpired ?? throw new ArgumentNullException(nameof(onExpired));
			_tickCount = Math.Max(1, (int)(delay.Ticks / Interval.Ticks));
			ProgressBarTick = maxProgress / _tickCount;
		}

		public double ProgressBarTick { get; }

		public void Start()
		{
			lock (_sync)
			{
				_timer?.Dispose();
				_ticks = 0;
				_timer = new Timer(OnTimer, null, Interval, Interval);
			}
		}

		public void Stop()
		{
			lock (_sync)
			{
				_timer?.Dispose();
				_timer = null;
			}
		}

		private void OnTimer(object state)
		{
			bool expired;
			lock (_sync)
			{
				if (_timer == null)
					return;
				expired = ++_ticks >= _tickCount;
				if (expired)
				{
					_timer.Dispose();
					_timer = null;
				}
			}

			_onTick();
			if (expired)
				_onExpired();
		}
	}
}
