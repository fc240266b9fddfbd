using JetBrains.Annotations;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// The business identifier comes from the technical identifier. The tuple overload returns
    /// NoScenario and/or an empty id for any part it does not know.
    /// </summary>
    [PublicAPI]
    public interface IUiEventStatisticsController
    {
        /// <summary>
        /// Метод получения идентификатора статистики по техническому идентификатору
        /// </summary>
        /// <param name="technicalIdentifier">Технический идентификатор</param>
        /// <returns>Идентификатор статистики</returns>
        string GetBusinessIdentifier(string technicalIdentifier);

        /// <summary>
        /// Метод получения заведомо известного бизнес идентификатора и возможного сценария по техническому идентификатору
        /// </summary>
        /// <param name="technicalIdentifier">Технический идентификатор</param>
        /// <returns>Кортеж (идентификатор, сценарий), при отсутствии одного или обоих значений в кортеже NoScenario и/или пустая строка</returns>
        (string, string) GetBusinessIdentifierAndScenario(string technicalIdentifier);

        /// <summary>
        /// Метод, проверяющий рекомендован ли показ события по идентификатору статистики события
        /// </summary>
        /// <param name="businessIdentifier">Идентификатор статистики события</param>
        /// <returns>
        /// True - событие включено
        /// False - событие выключено
        /// </returns>
        bool IsIdentifierEnabled(string businessIdentifier);

        /// <summary>
        /// Метод получения имени фичи UI, связанной с событием
        /// </summary>
        /// <param name="uiEvent">событие</param>
        /// <returns>Имя фичи UI, связанной с событием</returns>
        string GetFeatureNameByTechnicalIdentifier(UiEvent uiEvent);
    }
}
