using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Threading
{
	/// <summary>
	/// Extension methods that move task results to the UI thread and observe task faults.
	/// </summary>
	public static class TaskExtension
	{
		/// <summary>
		/// One tracer is shared by all methods.
		/// </summary>
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Core);
		/// <summary>
		/// Смысл методов класса расширения заключается в том, чтобы обеспечить
		/// комфортный переход с потока, в котором работает задача к потоку
		/// пользовательского интерфейса, с возвратом результата работы задачи
		/// </summary>
		/// <typeparam name="TResult">Тип данных, возвращаемых задачей</typeparam>
		/// <param name="task">Задача, результат которой требуется вернуть в поток пользовательского интерфейса</param>
		/// <param name="continuation">Метод, принимающей результат выполнения задачи,
		/// который должен быть вызван в потоке пользовательского интерфейса</param>
		/// <param name="priority">Приоритет диспетчера, с которым вызывается метод, вызываемый продолжением</param>
		/// <exception cref="ArgumentNullException">В случае, если <paramref name="task"/> или
		/// <paramref name="continuation"/> имеют значения <c>null</c></exception>
		/// <returns>Продолжающая задача</returns>
		public static Task ContinueOnUiSync<TResult>(this Task<TResult> task, Action<TResult> continuation, DispatcherPriority priority = DispatcherPriority.Normal)
		{
			Guard.ArgumentIsNotNull(task, nameof(task));
			Guard.ArgumentIsNotNull(continuation, nameof(continuation));
			
			// The continuation is skipped on fault or cancellation, so parentTask.Result cannot
			// throw here. Faults must be observed separately. The returned task completes after
			// InUiSync returns.
			return task.ContinueWith(
				parentTask => Executers.InUiSync(() => continuation(parentTask.Result), priority),
				TaskContinuationOptions.NotOnFaulted | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.ExecuteSynchronously);
		}

		/// <summary>
		/// Метод, возвращающий результат выполнения задачи или, при невыполнении задачи,
		/// указанное значение без блокировки текущего потока
		/// </summary>
		/// <typeparam name="TResult">Тип асинхронного результата</typeparam>
		/// <param name="task">Задача, результат выполнения которой требуется получить</param>
		/// <param name="defaultValue">Значение, возвращаемое, пока задача не завершена</param>
		/// <returns>Результат выполнения задачи (при её завершении) или
		/// значение по умолчанию</returns>
		public static TResult ResultOrDefaultWhileWaiting<TResult>(this Task<TResult> task, TResult defaultValue = default(TResult))
		{
			// Never blocks. A completed task can be faulted or canceled, and then Result throws an
			// AggregateException.
			return task.IsCompleted ? task.Result : defaultValue;
		}

		/// <summary>
		/// Метод, возвращающий результат выполнения задачи или, при невыполнении задачи,
		/// указанное значение без блокировки текущего потока
		/// </summary>
		/// <typeparam name="TResult">Тип асинхронного результата</typeparam>
		/// <typeparam name="TNewResult">Тип искомого результата</typeparam>
		/// <param name="task">Задача, результат выполнения которой требуется получить</param>
		/// <param name="converter">Конвертер объекта, возвращаемого задачей в новый тип</param>
		/// <param name="defaultValue">Значение, возвращаемое, пока задача не завершена</param>
		/// <returns>Результат выполнения задачи (при её завершении) или
		/// значение по умолчанию</returns>
		public static TNewResult ResultOrDefaultWhileWaiting<TResult, TNewResult>(this Task<TResult> task, Func<TResult, TNewResult> converter, TNewResult defaultValue = default(TNewResult))
		{
			return task.IsCompleted ? converter(task.Result) : defaultValue;
		}

		/// <summary>
		/// Метод, обеспечивающий ожидание завершения задачи с рапортом об ошибке,
		/// если задача должна переведена в состояние <see cref="TaskStatus.Faulted"/>
		/// вследствие ошибки, возникшей в процессе исполнения задачи
		/// </summary>
		/// <exception cref="ArgumentNullException">В случае, если <paramref name="task"/> - значение <c>null</c></exception>
		/// <param name="task">Задача, окончания выполнения которой требуется дождаться</param>
		public static void WaitForCompletedOrCanceled(this Task task)
		{
			Guard.ArgumentIsNotNull(task, nameof(task));
			
			// The wait is on the continuation, so a canceled task returns normally. A fault comes
			// out as an AggregateException wrapping the task's own AggregateException.
			task.ContinueWith(t =>
			{
				if (!t.IsFaulted || t.Exception == null)
				{
					return;
				}

				throw t.Exception;
			}).Wait();
		}

		/// <summary>
		/// Обработка неохваченного (т.е. не привязанного к продолжению задачй) исключения
		/// </summary>
		/// <param name="task">Задача, возможное неохваченное исключение которой проверяется</param>
		public static void HandleUnobservedException(this Task task)
		{
			Guard.ArgumentIsNotNull(task, nameof(task));
			// Reading t.Exception marks the fault as observed, so UnobservedTaskException is not
			// raised for it.
			task.ContinueWith(t =>
			{
				if (t.Exception == null)
				{
					return;
				}
				// GetBaseException unwraps only while there is a single inner exception. With
				// several, the logged type is AggregateException.
				Exception innerException = t.Exception.GetBaseException();
				Trace.TraceError($"Unobserved exception {innerException.GetType()} ({innerException.Message})"); 
			});
		}

		/// <summary>
		/// Регистрация обработчика ошибки для задачи, которая не вернет никакого значения, чтобы иметь возможность
		/// обработать внутренние исключения задачи, если они возникли
		/// </summary>
		/// <remarks>Чтобы отследить исключения при <see cref="TaskScheduler.UnobservedTaskException"/>
		/// требуется выполнить сборку мусора, что может осуществиться через очень длительное время,
		/// это то же самое, что и "забить" на исключения, чтобы заставить этот механизм работать,
		/// требуется перед выполнением используемых задач регистрировать обработчик ошибки, используя
		/// этот метод. Так как обработчик вызывается в другом потоке, то для реагирования на ошибки
		/// в потоке пользовательского интерфейса требуется вызывать методы фреймворка, или создавать
		/// свои, чтобы вызвать обработчик в потоке пользовательского интерфейса.</remarks>
		/// <param name="task">Задача, регистрируемая в обработчике</param>
		/// <param name="errorHandler">Обработчик ошибки</param>
		/// <exception cref="ArgumentNullException">В случае, если <paramref name="task"/> - значение <c>null</c></exception>
		/// <returns>Объект <paramref name="task">задачи</paramref></returns>
		public static Task HandleError(this Task task, Action<Exception> errorHandler)
		{
			Guard.ArgumentIsNotNull(task, nameof(task));
			Guard.ArgumentIsNotNull(errorHandler, nameof(errorHandler));
			
			// These options leave only the faulted case. Only the first inner exception reaches
			// the handler, which runs on the thread that completed the task.
			task.ContinueWith(t => errorHandler(t.Exception.InnerException),
				TaskContinuationOptions.NotOnRanToCompletion | TaskContinuationOptions.NotOnCanceled |
				TaskContinuationOptions.ExecuteSynchronously);
			// The original task is returned, not the continuation, so calls can be chained on it.
			return task;
		}
		
		/// <summary>
		/// Регистрация обработчика ошибки для задачи, которая не вернет никакого значения, чтобы иметь возможность
		/// обработать внутренние исключения задачи, если они возникли, с вызовом обработчика в потоке
		/// пользовательского интерфейса
		/// </summary>
		/// <param name="task">Задача, регистрируемая в обработчике</param>
		/// <param name="errorHandler">Обработчик ошибки</param>
		/// <exception cref="ArgumentNullException">В случае, если <paramref name="task"/> - значение <c>null</c></exception>
		/// <returns>Объект <paramref name="task">задачи</paramref></returns>
		public static Task<TResult> HandleErrorOnUi<TResult>(this Task<TResult> task, Action<Exception> errorHandler) =>
			HandleError(task, ex => Executers.InUiAsync(() => errorHandler(ex)));
		
		/// <summary>
		/// Регистрация обработчика ошибки для задачи, чтобы иметь возможность
		/// обработать внутренние исключения задачи, если они возникли
		/// </summary>
		/// <remarks>Чтобы отследить исключения при <see cref="TaskScheduler.UnobservedTaskException"/>
		/// требуется выполнить сборку мусора, что может осуществиться через очень длительное время,
		/// это то же самое, что и "забить" на исключения, чтобы заставить этот механизм работать,
		/// требуется перед выполнением используемых задач регистрировать обработчик ошибки, используя
		/// этот метод. Так как обработчик вызывается в другом потоке, то для реагирования на ошибки
		/// в потоке пользовательского интерфейса требуется вызывать методы фреймворка, или создавать
		/// свои, чтобы вызвать обработчик в потоке пользовательского интерфейса.</remarks>
		/// <typeparam name="TResult">Результат, выполняемый задачей</typeparam>
		/// <param name="task">Задача, регистрируемая в обработчике</param>
		/// <param name="errorHandler">Обработчик ошибки</param>
		/// <exception cref="ArgumentNullException">В случае, если <paramref name="task"/> - значение <c>null</c></exception>
		/// <returns>Объект <paramref name="task">задачи</paramref></returns>
		public static Task<TResult> HandleError<TResult>(this Task<TResult> task, Action<Exception> errorHandler)
		{
			Guard.ArgumentIsNotNull(task, nameof(task));
			Guard.ArgumentIsNotNull(errorHandler, nameof(errorHandler));
			
			// Same rule as the non-generic overload: it runs only on fault, and only the first
			// inner exception is passed.
			task.ContinueWith(t => errorHandler(t.Exception.InnerException),
				TaskContinuationOptions.NotOnRanToCompletion | TaskContinuationOptions.NotOnCanceled |
				TaskContinuationOptions.ExecuteSynchronously);
			return task;
		}
		
		/// <summary>
		/// Метод, возвращающий результат выполнения задачи при её завершении с соблюдением
		/// ограничений на работу в потоке пользовательского интерфейса, что является
		/// вариантом метода, объекдиняющего возврат агинхронного результата и дополнительный
		/// вызов метода на ожидание завершения задачи
		/// </summary>
		/// <typeparam name="TResult">Тип асинхронного результата</typeparam>
		/// <param name="task">Задача, результат выполнения которой требуется получить</param>
		/// <returns>Результат выполнения задачи</returns>
		/// <exception cref="ArgumentNullException">В случае, если <paramref name="task"/> - значение <c>null</c></exception>
		[Obsolete("Don't use it. Bad design, should be deleted")]
		public static TResult GetResultWithoutLockUi<TResult>(this Task<TResult> task)
		{
			Guard.ArgumentIsNotNull(task, nameof(task));
			
			WaitWithoutLockUi(task);
			// The wait has no timeout, so the task has finished here. Result rethrows a fault as
			// an AggregateException.
			return task.Result;
		}

		/// <summary>
		/// Метод, обеспечивающий ожидание поличения задачей результата выполнения
		/// на время исполнения задачи с блокировкой пользовательского интерфейса
		/// с возобновлением исполнения цикла обработки событий шины сообщений
		/// пользовательского интерфейса или, если невозможно выполнение
		/// пользовательского интерфейса, безусловное ожидание завершения
		/// задачи без ограничения по времени
		/// </summary>
		/// <param name="task">Задача, выполнение которой надо ожидать</param>
		[Obsolete("Don't use it. Bad design, should be deleted")]
		public static void WaitWithoutLockUi(this Task task) => WaitWithoutLockUi(task, Timeout.Infinite);

		/// <summary>
		/// Метод, обеспечивающий ожидание поличения задачей результата выполнения
		/// на время исполнения задачи с блокировкой пользовательского интерфейса
		/// с возобновлением исполнения цикла обработки событий шины сообщений
		/// пользовательского интерфейса или, в случае невозможности выполнения процесса
		/// ожидания в UI-потоке, блокировка потока задачи до того момента, как будет
		/// достигнуто значение таймаута в указанный интервал
		/// </summary>
		/// <param name="task">Задача, выполнение которой надо ожидать</param>
		/// <param name="millisecondsTimeout">Таймаут отработки задачи</param>
		/// <exception cref="ArgumentNullException">В случае, если <paramref name="task"/> - значение <c>null</c></exception>
		/// <exception cref="ArgumentException">В случае, если <paramref name="millisecondsTimeout"/> имеет отрицательное
		/// отличное от <see cref="Timeout.Infinite"/> значение</exception>
		[Obsolete("Don't use it. Bad design, should be deleted")]
		public static void WaitWithoutLockUi(this Task task, int millisecondsTimeout)
		{
			Guard.ArgumentIsNotNull(task, nameof(task));	
			// нельзя использовать методы расширения Guard, чтобы обойти зависимости между
			// в отдельных случаях, которие не являются кор-овыми, а откентрибуционными
			Guard.Argument(millisecondsTimeout >= Timeout.Infinite,
				"Wrong timeout value", $"{nameof(millisecondsTimeout)} >= {nameof(Timeout)}.{nameof(Timeout.Infinite)}");

			// IsCompleted already covers canceled and faulted tasks, so any finished task returns
			// at once.
			if (task.IsCompleted || task.IsCanceled || task.IsFaulted)
			{
				return;
			}

			// On the UI thread, a nested dispatcher frame keeps messages pumping. Elsewhere the
			// thread blocks, and Wait throws an AggregateException on fault.
			if (IsUiThread())
			{
				WaitTaskInUiThread(task, millisecondsTimeout);
			}
			else
			{
				// Whether Wait timed out is not reported to the caller.
				task.Wait(millisecondsTimeout);
			}
		}
		
		/// <summary>
		/// With no Application, for example in tests, the thread counts as not the UI thread.
		/// </summary>
		private static bool IsUiThread() => Application.Current?.CheckAccess() ?? false;
		
		private static void WaitTaskInUiThread(Task task, int millisecondsTimeout)
		{
			DispatcherFrame frame = new DispatcherFrame();

			// Only Timeout.Infinite (-1) gets here, because the guard rejects values below -1.
			if (millisecondsTimeout < 0)
			{
				// Waiting is done without timeout
				task.ContinueWith(_ => frame.Continue = false);
			}
			else
			{
				// The delay and the task race to set one completion source. TrySetResult lets the
				// first one end the frame and ignores the second. Example: with 5000 ms and a task
				// that ends at 2 s, the frame exits at about 2 s.
				TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
				TimeSpan timeout = TimeSpan.FromMilliseconds(millisecondsTimeout);

				// Continue is set from another thread. PushFrame returns when the dispatcher next
				// checks the frame.
				tcs.Task.ContinueWith(_ => frame.Continue = false);

				Executers.InTpAsync(() => tcs.TrySetResult(true), delay: timeout);
				task.ContinueWith(_ => tcs.TrySetResult(true));
			}
			// This call does not return until the frame ends. UI messages are processed meanwhile,
			// so handlers can re-enter code from here.
			Dispatcher.PushFrame(frame);
		}
	}
}
