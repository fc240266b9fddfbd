using System;
using System.Threading.Tasks;

using NorveVia.UI.Framework.Extensions.TimeSpans;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.UI.Core.Threading
{
	/// <summary>
	/// Управление пропуском и частотой обновления событий, поступающих в поток GUI
	/// </summary>
	[Obsolete("Use DeferredActionFactory class")]
	public sealed class UiEventThrottle
	{
		/// <summary>
		/// Forwards to the generic throttle and passes a null argument that is never used.
		/// </summary>
		private readonly UiEventThrottle<object> _throttler;
		
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="action">Собственно действие, выполняемое с регулярной установленной частотой</param>
		/// <param name="updateInterval">Интервал обновления</param>
		///
		/// <exception cref="ArgumentException">
		/// Исключение, возникающее в случаях:
		/// Невалидное значение для <paramref name="updateInterval"/>
		/// </exception>
		public UiEventThrottle(Action action, TimeSpan updateInterval)
		{
			Guard.ArgumentIsNotNull(action, nameof(action));
			Guard.Argument(updateInterval.IsValid(), trueCondition: "updateInterval.IsValid()");
			
			// action returns void here, so the lambda binds to the Action<TArg> constructor.
			_throttler = new UiEventThrottle<object>(_ => action(), updateInterval);
		}
		
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="action">Действие, выполняемое с регулярной установленной частотой</param>
		/// <param name="updateInterval">Интервал обновления</param>
		///
		/// <exception cref="ArgumentException">
		/// Исключение, возникающее в случаях:
		/// Невалидное значение для <paramref name="updateInterval"/>
		/// </exception>
		public UiEventThrottle(Func<Task> action, TimeSpan updateInterval)
		{
			Guard.ArgumentIsNotNull(action, nameof(action));
			Guard.Argument(updateInterval.IsValid(), trueCondition: "updateInterval.IsValid()");
			
			// Keeping the action's Task lets ticks be skipped while that task is still running.
			_throttler = new UiEventThrottle<object>(_ => action(), updateInterval);
		}

		/// <summary>
		/// Есть отложенное действие
		/// При этом первоначальная блокировка сходу быть не допускает к действию, потом по заданному таймеру дает время
		/// если по истечению времени была поступала еще пачка событий, возможно что гейт действует еще, если прошло
		/// время простоя то закроется
		/// </summary>
		public bool HasPendingAction => _throttler.HasPendingAction;

		/// <summary>
		/// Немедленно обработать действия, по сути считается, что действие выполняется синхронным образом
		/// </summary>
		public void UpdateImmediately() => _throttler.UpdateImmediately(null);
		
		/// <summary>
		/// Обновить UI, при этом обновление может быть совмещенно с предыдущим, если
		/// ещё не выполнено обновления выполняются в фоне с установленным временным барьером обновления
		/// </summary>
		public void Update() => _throttler.UpdateWith(null);

		/// <summary>
		/// Прервать обновление
		/// </summary>
		public void Cancel() => _throttler.Cancel();
	}
	
	
	/// <summary>
	/// Общий класс для элементов UI которым требовательно управление пропуском обновлений
	/// В частности это: графические элементы, которые могут накладывать блокировки на перерисовку
	/// обновляемых в фоне элементов; списки элементов, где можно сделать буферизацию обновлений с батчевой реакцией на них,
	/// а не покадровой; элементы управления, связанные с вводом, к примеру с вводом пользователя
	/// </summary>
	[Obsolete("Use DeferredActionFactory class")]
	public sealed class UiEventThrottle<TArg>
	{
		private readonly Func<TArg, Task> _action;
		/// <summary>
		/// The last started action. Null or completed means a new action may start. The Action
		/// constructor always stores null here.
		/// </summary>
		private Task _currentTask;
		private readonly ITimer _updateTimer;
		/// <summary>
		/// Only the latest argument is kept, so earlier arguments in a burst are dropped.
		/// </summary>
		private TArg _arg;
		private readonly object _sync = new object();
		
		/// <summary>Конструктор</summary>
		/// <param name="action">Собственно действие, выполняемое с регулярной установленной частотой</param>
		/// <param name="updateInterval">Интервал обновления</param>
		/// <exception cref="ArgumentException">
		/// Исключение, возникающее в случаях:
		/// Невалидное значение для <paramref name="updateInterval"/>
		/// </exception>
		public UiEventThrottle(Action<TArg> action, TimeSpan updateInterval)
			: this(arg => { action(arg); return null; }, updateInterval)
		{
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="action">Действие, выполняемое с регулярной установленной частотой</param>
		/// <param name="updateInterval">Интервал обновления</param>
		/// <exception cref="ArgumentNullException">В случае, если <paramref name="action"/> - значение <c>null</c></exception>
		public UiEventThrottle(Func<TArg, Task> action, TimeSpan updateInterval)
		{
			Guard.ArgumentIsNotNull(action, nameof(action));
			Guard.Argument(updateInterval.IsValid(), trueCondition: "updateInterval.IsValid()");

			_action = action;
			// Требование использовать таймер из UI-потока обуславливает внутреннюю реализацию класса с учетом использования
			// или внутренних блокировок (что тоже допустимо с учетом корректности доступа к внутренним данным в методах,
			// вызываемых из UI-потока) или выбор директории переключения из ассинхронного потока в UI Thread
			// Выбор функций переключения - возможность в будущем реализовывать функции с вариацией приоритетов
			// исполнения таймеров в зависимости от обрабатываемой сущности при исполнении в GUI.
			_updateTimer = TimerFactory.CreateOnUi(TryStopTimerAndDoAction, updateInterval);
		}

		/// <summary>
		/// A running action with a stopped timer counts as not pending.
		/// </summary>
		public bool HasPendingAction => _updateTimer.IsRunning;
		
		/// <summary>
		/// Обновление, которое может быть отложено или объединено с другими обновлениями
		/// на установленный интервал обновления
		/// </summary>
		public void UpdateWith(TArg arg)
		{
			lock (_sync)
			{
				_arg = arg;
				// A running timer is not restarted, so a steady stream of calls cannot postpone
				// the action forever. Example: with 200 ms, calls at 0, 50 and 150 ms lead to one
				// action at about 200 ms, using the argument from 150 ms.
				if (!_updateTimer.IsRunning)
				{
					_updateTimer.Start(true);
				}
			}
		}

		public void Cancel()
		{
			lock (_sync)
			{
				// Only the timer stops. An action already started keeps running, and the stored
				// argument stays.
				_updateTimer.Stop();
			}
		}
		
		/// <summary>
		/// Обновление, которое может быть объединено с другими обновлениями - дополняя их, но только пока не закончена очень
		/// короткая вечность с момента подачи команды на обновление с учетом ограничения на частоту 
		/// </summary>
		public void UpdateImmediately(TArg arg)
		{
			lock (_sync)
			{
				_arg = arg;
				// Runs while _sync is held. Monitor locks are reentrant, so the inner lock
				// succeeds. If the previous action is still running, nothing runs now.
				TryStopTimerAndDoAction();
			}
		}

		/// <summary>
		/// Обработка запросов
		/// </summary>
		private void TryStopTimerAndDoAction()
		{
			// The timer is left running, so a skipped tick tries again one interval later.
			if (_currentTask != null && !_currentTask.IsCompleted)
			{
				lock (_sync)
				{
					if (!_updateTimer.IsRunning)
					{
						_updateTimer.Start(true);
					}
				}
				return;
			}
			
			TArg arg;
			lock (_sync)
			{
				arg = _arg;
				// The timer stops before the action runs, so requests made during the action start
				// it again.
				_updateTimer.Stop();
			}

			_currentTask = _action(arg);
		}
		
		
	}
}
