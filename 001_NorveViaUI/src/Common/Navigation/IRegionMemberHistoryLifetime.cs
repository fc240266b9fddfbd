using JetBrains.Annotations;

namespace NorveVia.UI.Common.Navigation
{
    /// <summary>
    /// Интерфейс для отслеживания участников истории регионов
    /// </summary>
    [PublicAPI]
    public interface IRegionMemberHistoryLifetime
    {
        /// <summary>
        /// Определяет, должен ли элемент остаться в истории.
        /// </summary>
        bool ShouldKeepInHistory { get; }
    }
}
