using JetBrains.Annotations;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// Сервис для создания технических идентификаторов основанных на различных объектах
    /// </summary>
    [PublicAPI]
    public interface ITechnicalIdFactory
    {
        /// <summary>
        /// Создает технический идентификатор из вью-модели
        /// Если у ViewModel отсутствует MasterComponentType, то результатом будет пустая строка
        /// </summary>
        /// <param name="viewModel">Вью-модель для которой создается идентификатор</param>
        /// <returns>Сгенерированный идентификатор</returns>
        string CreateViewModelTechnicalId(object viewModel);

        /// <summary>
        /// Создает технический идентификатор из вью-модели и указанного источника идентификатора
        /// Если у указанного источника или у ViewModel отсутствует специализированный или основной тип компонента, то результатом будет пустая строка
        /// </summary>
        /// <param name="viewModel">Вью-модель для которой создается идентификатор</param>
        /// <param name="builder">Объект для построения идентификатора</param>
        /// <returns>Сгенерированный идентификатор</returns>
        string CreateViewModelTechnicalId(object viewModel, TechnicalIdBuilder builder);

        /// <summary>
        /// Создает технический идентификатор из <see cref="ClickInfo"/>
        /// Если указана информация о команде, то идентификатор генерируется из information, иначе, генерируется из информации о вьюшке
        /// Если у указанного источника или у ViewModel отсутствует специализированный или основной тип компонента, то результатом будет пустая строка
        /// </summary>
        /// <param name="clickInfo">Информация об источнике ивента</param>
        /// <returns>Сгенерированный идентификатор</returns>
        string CreateCommandTechnicalId(ClickInfo clickInfo);
    }
}
