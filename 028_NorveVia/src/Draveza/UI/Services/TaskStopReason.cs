namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// Возможные причины остановки задачи
    /// </summary>
    public enum TaskStopReason
    {
        /// <summary>
        /// Не определено
        /// </summary>
        Unknown,

        /// <summary>
        /// Никогда не запускалось
        /// </summary>
        NeverRun,

        /// <summary>
        /// Успешное завершение
        /// </summary>
        Completed,

        /// <summary>
        /// Прервано пользователем
        /// </summary>
        Interrupted, 

        /// <summary>
        /// Произошла ошибка
        /// </summary>
        Failed
    }
}
