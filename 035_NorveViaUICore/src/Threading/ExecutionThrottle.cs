using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Threading
{
	/// <summary>
	/// Простой класс, обеспечивающий контроль над выполнением
	/// задачи над объектом, устраняя дублирующие запросы на
	/// обновление, если предыдущая операция не завершена
	/// </summary>
	/// <remarks>
	/// Класс преимущественно используется там, где дешевле
	/// проигнорировать несколько запросов на обновление, чем
	/// просто выполнить их подряд, при этом не ждать их завершения.
	/// Основным применением является использование в коде обновления
	/// витрины модели представления, обеспечивая достаточно
	/// редкое обновление представления, обладающего высоким
	/// временем первичного построения.
	/// Класс является потокобезопасным и может вызываться из разных
	/// потоков
	/// </remarks>
	[Obsolete("Use DeferredActionFactory class")]
	public sealed class ExecutionThrottle
	{
		private readonly Action _action;
		
		/// <summary>
		/// Counts the requests made since the running pass began. Zero means idle.
		/// </summary>
		private int _executeNextRequestedCount;

		private readonly ComponentTracer _tracer;
		/// <summary>
		/// Создание экземпляра объекта для обеспечения возможности
		/// регулярного обновления визуальных представлений
		/// </summary>
		/// <param name="action">Действие, вызываемое в фоновом потоке</param>
		public ExecutionThrottle(Action action, ComponentTracer tracer = null)
		{
			Guard.ArgumentIsNotNull(action, nameof(action));
			_action = action;
			_tracer = tracer;
		}

		/// <summary>
		/// Метод, вызывающий действие ассинхронно, но с исключением вызова,
		/// если предыдущее действие не завершено
		/// </summary>
		public void RequestExecution([CallerMemberName] string caller = null, 
			[CallerLineNumber] int line = 0, [CallerFilePath] string file = null)
		{
			// Only the step from 0 to 1 starts a pass. Requests made while a pass runs only raise
			// the count.
			if (Interlocked.Increment(ref _executeNextRequestedCount) == 1)
			{
				Task.Factory.StartNew(() => StartNextAction(caller, line, file));
			}
		}

		private void StartNextAction([CallerMemberName] string caller = null,
			[CallerLineNumber] int line = 0, [CallerFilePath] string file = null)
		{
			if (ComponentTracer.CanTraceDebug && _tracer != null)
			{
				_tracer.TraceDebug($"start next action. initiator: {caller} {Path.GetFileName(file)}({line})");
			}
			try
			{
				_action();
			}
			finally
			{
				// так делается для того, чтобы вылавливать повторные обращения,
				// чтобы процедура не запускалась бесконечно много раз, если
				// в один и тот же момент были поданы ещё запросы
				if (Interlocked.Exchange(ref _executeNextRequestedCount, 0) != 1)
				{
					// Any number of requests made during a pass lead to exactly one more pass.
					// Example: the count reaches 4, is reset to 0, and this call raises it to 1, which
					// starts the next pass.
					RequestExecution(caller, line, file);
				}
			}
		}
	}
}
