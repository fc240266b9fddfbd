using System;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.View.Warnings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Core.Threading;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Warnings
{
	public class ParentalControlWarningViewModel : BaseViewModel
	{
		private int _remainingSeconds;
		private DateTime _terminateTime;
		private readonly ParentalControlTimeProvider _timeProvider; // _timeProvider.CalculateTimeLeft can not be moced to the View -> TerminateTime property, since the ViewModel is not initialized from the View
		private readonly ITimer _timer;

		public ParentalControlWarningViewModel(DateTime terminateTime, ParentalControlTimeProvider timeProvider, ProductType productType)
		{
			Guard.ArgumentIsNotNull(timeProvider, nameof(timeProvider));

			_timeProvider = timeProvider;
			TerminateTime = terminateTime;
			ProductType = productType;

			// The countdown decrements once per UI tick rather than re-reading the clock, so a
			// delayed tick stretches the remaining time.
			_timer = TimerFactory.CreateOnUi(TimerTick, TimeSpan.FromSeconds(1));
			_timer.Start(true);
		}

		public DateTime TerminateTime
		{
			get => _terminateTime;
			set
			{
				// Recomputes the countdown only when the terminate time actually changes.
				if (_terminateTime == value) return;

				_terminateTime = value;

				// Fractions are truncated: 90.7 s left gives 90. A terminate time already passed
				// gives zero or less, which TimerTick never counts down.
				_remainingSeconds = (int)_timeProvider.CalculateTimeLeft(_terminateTime).TotalSeconds;
				RemainingTime = TimeSpan.FromSeconds(_remainingSeconds);
				RaisePropertyChanged(nameof(RemainingTime));
			}
		}

		public bool TimeoutExpired { get; private set; }

		public ProductType ProductType { get; set; }

		public TimeSpan RemainingTime { get; private set; }

		protected void ReadyToClose()
		{
			TimeoutExpired = true;
			RaisePropertyChanged(nameof(TimeoutExpired));
		}

		private void TimerTick()
		{
			// The countdown has stopped. ReadyToClose fires once, on the tick that reaches 0 or on
			// the first tick when no time was left; for example, 2 goes to 1 and then 0, closing on the second tick.
			if (_remainingSeconds <= 0)
			{
				if (!TimeoutExpired) ReadyToClose();
				return;
			}
			_remainingSeconds--;
			if (_remainingSeconds == 0)
			{
				ParCtrlTrace.Tracer.TraceInformation("Timer ended, parental control warning closes.");
				ReadyToClose();
			}
			RemainingTime = TimeSpan.FromSeconds(_remainingSeconds);
			RaisePropertyChanged(nameof(RemainingTime));
		}
	}
}
