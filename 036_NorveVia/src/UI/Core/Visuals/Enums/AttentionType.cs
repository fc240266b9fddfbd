namespace NorveVia.UI.Core.Visuals.Enums
{
    /// <summary>
    /// Типы состояния привлечения внимания
    /// </summary>
    public enum AttentionType
    {
        /// <summary>
        /// Unknown is outside the 0..7 range, so default(AttentionType) is Info, not Unknown. Code
        /// that needs an "unset" state must assign Unknown explicitly. Values from 0 upward must
        /// stay stable if they are persisted or mapped to visual styles.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Информация (возможен клик)
        /// </summary>
        Info = 0,

        /// <summary>
        /// Предупреждение
        /// </summary>
        Warning = 1,

        /// <summary>
        /// Критическое
        /// </summary>
        Critical = 2,

        /// <summary>
        /// Успех (операция/состояние выполнено)
        /// </summary>
        Success = 3,

        /// <summary>
        /// Заблокировано (действие запрещено)
        /// </summary>
        Locked = 4,

        /// <summary>
        /// Есть новости/другой формат перехода по клику/Смотрите также:
        /// </summary>
        Reference = 5,

        /// <summary>
        /// Выполняется работа/Не заблокировано, но доступно только после выполнения условия
        /// </summary>
        Waiting = 6,

        /// <summary>
        /// Обычная подсказка
        /// </summary>
        Hint = 7
    }
}
