using System;
using System.Threading;
using System.Threading.Tasks;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Threading
{
	/// <summary>
	/// Объект представляющий свойство, что значение которого создается асинхронно.
	/// Данный класс предоставляет механизм фонового асинхранного создания значения свойства
	/// по первому запросу, так как часто бывает ситуация, когда это значение создать
	/// дешевле, чем определить нужно ли оно вообще. Особенно, когда речь идет о
	/// сложный к вычислению фоновом цикле обновления данных, когда кроме онлайн
	/// поведения, которое может "ошибаться", стоит общая цель - знать надежные данные.
	/// </summary>
	/// <typeparam name="T">Тип данных свойства</typeparam>
	public sealed class AsyncReadOnlyField<T>
	{
		/// <summary>
		/// Holds the default value until OnValueCreated replaces it. Reads take no lock.
		/// </summary>
		private T _value;
		/// <summary>
		/// Starts at 0 and becomes 1 on the first Value read. It never goes back to 0, so creation
		/// starts at most once per instance.
		/// </summary>
		private int _isValueRequested;
		/// <summary>
		/// Both delegates are set to null after the value is created, so whatever they captured can
		/// be collected.
		/// </summary>
		private Func<Task<T>> _createValueFunc;
		private Action _valueCreatedCallback;


		/// <summary>
		/// Cоздание экземпляра синхронного данного класса, т.е. на вход
		/// принимается синхронная функция, а данный объект вызывает её
		/// в фоне, автоматически перенося объект возвращаемый этой
		/// функцией в UI-поток
		/// </summary>
		/// <param name="createValueFunc">Синхронный объект получения значения поля</param>
		/// <param name="valueCreatedCallback">Обратный вызов, выполняющийся после создания значения</param>
		/// <param name="defaultValue">Значение по умолчанию</param>
		/// <returns>Экземпляр класса, представляющий поле</returns>
		public static AsyncReadOnlyField<T> FromSync(Func<T> createValueFunc, Action valueCreatedCallback, T defaultValue = default(T))
		{
			// The synchronous function always runs on a thread pool task, so the first Value read
			// always returns the default value.
			Guard.ArgumentIsNotNull(createValueFunc, nameof(createValueFunc));
			
			return new AsyncReadOnlyField<T>(ToAsync(createValueFunc), valueCreatedCallback, defaultValue);
		}

		/// <summary>
		/// Cоздание экземпляра синхронного данного класса, т.е. на вход
		/// принимается синхронная функция, а данный объект вызывает её
		/// в фоне, автоматически перенося объект возвращаемый этой
		/// функцией в UI-поток
		/// </summary>
		/// <param name="createValueFunc">Синхронный объект получения значения поля</param>
		/// <param name="canExecuteInSyncMode">Условие синхронного вызова метода</param>
		/// <param name="valueCreatedCallback">Обратный вызов, выполняющийся после создания значения</param>
		/// <param name="defaultValue">Значение по умолчанию</param>
		/// <returns>Экземпляр класса, представляющий поле</returns>
		public static AsyncReadOnlyField<T> FromSync(Func<T> createValueFunc, Func<bool> canExecuteInSyncMode,
			Action valueCreatedCallback, T defaultValue = default(T))
		{
			Guard.ArgumentIsNotNull(createValueFunc, nameof(createValueFunc));
			Guard.ArgumentIsNotNull(canExecuteInSyncMode, nameof(canExecuteInSyncMode));
			
			// The sync-mode condition is checked on the first Value read, on the reading thread,
			// not here.
			return new AsyncReadOnlyField<T>(ToAsync(createValueFunc, canExecuteInSyncMode), valueCreatedCallback, defaultValue);
		}
		
		/// <summary>
		/// Cоздание экземпляра асинронного данного класса, т.е. на вход
		/// принимается асинхронная функция, которая возвращает объект
		/// типа <see cref="Task"/> данного типа (который обычно создается в методе
		/// с модификатором async)
		/// </summary>
		/// <param name="createValueFunc">Асинхронный объект получения значения поля</param>
		/// <param name="valueCreatedCallback">Обратный вызов, выполняющийся после создания значения</param>
		/// <param name="defaultValue">Значение по умолчанию</param>
		/// <returns>Экземпляр класса, представляющий поле</returns>
		public static AsyncReadOnlyField<T> FromAsync(Func<Task<T>> createValueFunc, Action valueCreatedCallback, T defaultValue = default(T))
		{
			Guard.ArgumentIsNotNull(createValueFunc, nameof(createValueFunc));

			return new AsyncReadOnlyField<T>(createValueFunc, valueCreatedCallback, defaultValue);
		}

		/// <summary>
		/// Cоздание экземпляра асинронного данного класса, т.е. на вход
		/// принимается асинхронная функция, которая возвращает объект
		/// типа <see cref="Task"/> и результат адаптируется в данный тип
		/// при помощи вызова дополнительной синхронной функции
		/// </summary>
		/// <typeparam name="TSource">Тип объекта, возвращаемый функцией получения объекта</typeparam>
		/// <param name="createValueFunc">Асинхронный объект получения значения поля</param>
		/// <param name="adapterFunc">Синхронный метод, адаптирующий полученный результат к данному типу</param>
		/// <param name="valueCreatedCallback">Обратный вызов, выполняющийся после создания значения</param>
		/// <param name="defaultValue">Значение по умолчанию</param>
		/// <returns>Экземпляр класса, представляющий поле</returns>
		public static AsyncReadOnlyField<T> FromAsync<TSource>(Func<Task<TSource>> createValueFunc, Func<TSource, T> adapterFunc, Action valueCreatedCallback, T defaultValue = default(T))
		{
			Guard.ArgumentIsNotNull(createValueFunc, nameof(createValueFunc));
			Guard.ArgumentIsNotNull(adapterFunc, nameof(adapterFunc));

			// The adapter runs in a continuation of the source task. If the source task faults,
			// the adapted task faults too.
			return new AsyncReadOnlyField<T>(ToAdaptedAsync(createValueFunc, adapterFunc), valueCreatedCallback, defaultValue);
		}

		/// <summary>
		/// Возвращает значение свойства, немедленно в случае, если значение названо,
		/// или запускает асинхронное вычисление значения, до этого момента возвращая значение по умолчанию
		/// </summary>
		public T Value
		{
			get
			{
				// тот факт, что мы не можем запросить значение свойства несколько раз
				// критическое для реализации потокобезопасными методами,
				// так как увеличивает свободу действий, но, тем не менее, нет
				// причин в коде вызывать получение значения свойства несколько
				// раз, терпением этот процесс обеспечить достаточно легко
				if (Interlocked.CompareExchange(ref _isValueRequested, 1, 0) != 0)
				{
					// Every read after the first comes here, including reads that race with the
					// first one. It returns the default value until creation finishes, then the
					// created value.
					return _value;
				}
					
				// Creation starts on the thread that reads first. An async function runs
				// synchronously up to its first incomplete await.
				Task<T> task = _createValueFunc();

				// An already completed task is applied inline, so this same read returns the
				// created value. Reading Result on a faulted task throws an AggregateException to
				// this caller.
				if (task.IsCompleted)
				{
					OnValueCreated(task.Result);
				}
				else
				{
					// The value and the callback are delivered through ContinueOnUi. This read
					// still returns the default value.
					task.ContinueOnUi(OnValueCreated);
				}

				// Example: if a sync-mode function returns 5 and the default is 0, the first read
				// returns 5. If the function runs in the background, the first read returns 0.
				return _value;
			}
		}

		/// <summary>
		/// Адаптация синхронного метода к асинхронному
		/// </summary>
		/// <param name="createValueFunc">Синхронный метод получения значения</param>
		/// <returns>Созданный асинхронный метод-адаптер</returns>
		private static Func<Task<T>> ToAsync(Func<T> createValueFunc)
		{
			// Each call starts a new pool task, but Value calls this adapter at most once.
			return () => StartNewTask(createValueFunc);
		}

		/// <summary>
		/// Адаптация синхронного метода к асинхронному
		/// </summary>
		/// <param name="createValueFunc">Синхронный метод получения значения</param>
		/// <param name="canExecuteInSyncMode">Условие синхронного вызова метода</param>
		/// <returns>Созданный асинхронный метод-адаптер</returns>
		private static Func<Task<T>> ToAsync(Func<T> createValueFunc, Func<bool> canExecuteInSyncMode)
		{
			return () =>
			{
				// If this is true, the function runs on the thread reading Value. An exception
				// from it comes straight out of the Value getter, not through a task.
				if (canExecuteInSyncMode())
				{
					// A completion source with its result already set gives a completed task, so
					// Value takes the inline path.
					TaskCompletionSource<T> completionSource = new TaskCompletionSource<T>();
					completionSource.SetResult(createValueFunc());
					return completionSource.Task;
				}

				return StartNewTask(createValueFunc);
			};
		}

		private static Task<T> StartNewTask(Func<T> createValueFunc)
		{
			// The default scheduler is named explicitly. Without it, StartNew uses
			// TaskScheduler.Current and could run the work on a UI scheduler.
			return Task.Factory.StartNew(createValueFunc, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
		}

		/// <summary>
		/// Адаптация асинхронного метода к другому результату
		/// </summary>
		/// <param name="createValueFunc">Синхронный метод получения значения</param>
		/// <param name="adapterFunc">Синхронный метод-адаптер</param>
		/// <returns>Созданный асинхронный метод-адаптер</returns>
		private static Func<Task<T>> ToAdaptedAsync<TSource>(Func<Task<TSource>> createValueFunc, Func<TSource, T> adapterFunc)
		{
			// If the source task faults or is canceled, t.Result throws inside the continuation,
			// and the returned task faults.
			return () => createValueFunc().ContinueWith(t => adapterFunc(t.Result));
		}

		/// <summary>
		/// Основной закрытый конструктор асинхронного поля
		/// </summary>
		/// <param name="createValueFunc">Асинхронный объект получения значения поля</param>
		/// <param name="valueCreatedCallback">Обратный вызов, выполняющийся после создания значения</param>
		/// <param name="defaultValue">Значение по умолчанию</param>
		private AsyncReadOnlyField(Func<Task<T>> createValueFunc, Action valueCreatedCallback, T defaultValue = default(T))
		{
			Guard.ArgumentIsNotNull(createValueFunc, nameof(createValueFunc));
			// The callback is required, so OnValueCreated calls it without a null check.
			Guard.ArgumentIsNotNull(valueCreatedCallback, nameof(valueCreatedCallback));

			_createValueFunc = createValueFunc;
			_valueCreatedCallback = valueCreatedCallback;
			// This is the value Value returns until creation completes.
			_value = defaultValue;
		}

		/// <summary>
		/// Обработчик, вызываемый после асинхронного получения значения поля
		/// </summary>
		/// <param name="value">Объект представляющий значения поля</param>
		private void OnValueCreated(T value)
		{
			// The value is stored before the callback runs. The flag is already 1, so reading
			// Value inside the callback returns the new value.
			_value = value;
			
			// обратный вызов нужен для уведомления заинтересованных объектов
			// об изменении состояния объекта; действия пользователя в начале
			// выглядят достаточно глупо, вызывается пустой метод, но у части
			// объектов это вызов может производиться позже
			_valueCreatedCallback();

			// These are cleared only after the callback, and Value never calls them again.
			_createValueFunc = null;
			_valueCreatedCallback = null;
		}
	}
}
