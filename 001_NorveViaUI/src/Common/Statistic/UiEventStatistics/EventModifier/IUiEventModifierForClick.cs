using JetBrains.Annotations;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier
{
    /// <summary>
    /// Интерфейс для обогащения события клика данными
    /// </summary>
    [PublicAPI]
    public interface IUiEventModifierForClick
    {
        /// <summary>
        /// Метод модификации события клика событием
        /// </summary>
        /// <param name="builder">Билдер события</param>
        public void ModifyClickEvent(UiEventBuilder builder);
    }
}
