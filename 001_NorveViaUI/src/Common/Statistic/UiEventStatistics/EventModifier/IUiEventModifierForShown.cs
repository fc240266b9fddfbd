using JetBrains.Annotations;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier
{
    /// <summary>
    /// Интерфейс для обогащения события отображения данными
    /// </summary>
    [PublicAPI]
    public interface IUiEventModifierForShown
    {
        /// <summary>
        /// Метод модификации события отображения событием
        /// </summary>
        /// <param name="builder">Билдер события</param>
        public void ModifyWindowShownEvent(UiEventBuilder builder);
    }
}
