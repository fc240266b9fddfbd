using System.Threading.Tasks;

namespace NorveVia.UI.Core.Threading
{
    /// <summary>
    /// Предоставляет методы для более удобной работы со специальными значениями
    /// задач в стиле "синтаксического сахара" над методами класса <see cref="Task"/>,
    /// которые, тем не менее, дают возможность более однозначно и удобно описывать
    /// типичные кейсы использования задачи, такие как
    /// "уже выполненная"
    /// </summary>
    public static class CompletedTask
    {
        static CompletedTask()
        {
            // Instance is Task.CompletedTask, with status RanToCompletion. Awaiting it continues
            // inline.
            Instance = Task.CompletedTask;
        }

        /// <summary>
        /// Возвращает экземпляр задачи, который выполняется
        /// в синхронном режиме и находится в состоянии <see cref="TaskStatus.RanToCompletion"/>
        /// </summary>
        public static Task Instance { get; }
    }
}
