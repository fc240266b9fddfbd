using JetBrains.Annotations;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier
{
    /// <summary>
    /// Интерфейс для обогащения событий
    /// </summary>
    [PublicAPI]
    public interface IUiEventModifier
    {
        /// <summary>
        /// Метод модификации события
        /// </summary>
        /// <param name="builder">Билдер события</param>
        public void ModifyEvent(UiEventBuilder builder);
    }
}
