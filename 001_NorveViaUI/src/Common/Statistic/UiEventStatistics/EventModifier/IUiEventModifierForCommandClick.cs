using JetBrains.Annotations;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier
{
    /// <summary>
    /// Интерфейс для обогащения событий клика в команде данными
    /// </summary>
    [PublicAPI]
    public interface IUiEventModifierForCommandClick
    {
        /// <summary>
        /// Метод модификации события клика в команде
        /// </summary>
        /// <param name="command">Информация о команде</param>
        /// <param name="builder">Билдер события</param>
        public void ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder);
    }
}
