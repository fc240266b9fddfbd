using System;
using System.Windows;
using JetBrains.Annotations;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId
{
    /// <summary>
    /// Сервис для обработки и определения идентификатора сессии
    /// </summary>
    [PublicAPI]
    public interface ISessionIdLogic
    {
        /// <summary>
        /// Возвращает текущий идентификатор сессии
        /// </summary>
        /// <returns>Идентификатор сессии</returns>
        public Guid GetCurrentSessionId();
        
        /// <summary>
        /// Возвращает текущий идентификатор сессии с последующей запись идентификатора сессии в прошлую сессию,
        /// смысл - идентификатор сессии, который запишется в  следующий за текущим данным
        /// </summary>
        /// <returns>Идентификатор сессии</returns>
        public Guid GetCurrentSessionIdAsPrevious();

        /// <summary>
        /// Метод обработки события автоматической навигации
        /// </summary>
        /// <param name="targetView">Wpf объект, который является целевым объектом навигации</param>
        /// <param name="uiEvent">Событие статистики</param>
        /// <returns>Актуальный идентификатор сессии для события</returns>
        public Guid HandleAutoNavigationEvent(DependencyObject targetView, UiEvent uiEvent);

        /// <summary>
        /// Метод обработки события ручной навигации (Закладки, метод <see cref="Navigation.IRegionNavigationExtendedJournal.SmartNavigate(Uri, Action)"/> без передачи действия)
        /// </summary>
        /// <param name="uiEvent">Событие статистики</param>
        /// <returns>Актуальный идентификатор сессии для события</returns>
        public Guid HandleManualNavigationEvent(UiEvent uiEvent);

        /// <summary>
        /// Метод обработки события отображения toast-уведомления
        /// </summary>
        /// <returns>Актуальный идентификатор сессии для события</returns>
        public Guid HandleToastShownEvent();

        /// <summary>
        /// Метод обработки события автоматического клика
        /// </summary>
        /// <param name="clickTarget">Wpf объект, на котором был выполнен клик</param>
        /// <param name="triggerType">Тип триггера генерации события</param>
        /// <returns>Актуальный идентификатор сессии для события, null - если идентификатор не находился в событии</returns>
        public Guid? HandleAutoClickEvent(DependencyObject clickTarget, TriggerType triggerType);

        /// <summary>
        /// Метод обработки события ручного клика (Закладки, меню, автоматический клик с missing trigger)
        /// </summary>
        /// <returns>Актуальный идентификатор сессии для события</returns>
        public Guid HandleManualClickEvent();

        /// <summary>
        /// Метод обработки события клика по детекту из toast-уведомления
        /// </summary>
        /// <param name="toastSessionId">Идентификатор сессии toast-уведомления</param>
        /// <returns>Идентификатор сессии toast-уведомления</returns>
        public Guid HandleToastClickEvent(Guid toastSessionId);

        /// <summary>
        /// Метод для обработки события закрытия окна продукта
        /// </summary>
        public void HandleMainWindowClosed();
    }
}
