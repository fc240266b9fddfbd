using System;
using System.Collections.Generic;

namespace NorveVia.Setup.UI.Services.BackendEvents
{
    /// <summary>
    /// Used as the starting value of confirmation events so they can be invoked without a null
    /// check.
    /// </summary>
    public static class BackendConfirmationHandler
    {
        /// <summary>
        /// Пустая реализация события, предназначена для инициализации.
        /// </summary>
        public static readonly BackendConfirmationEventHandler Empty = delegate { };
    }

    /// <summary>
    /// Класс аргументов собятия подтверждения действия.
    /// </summary>
    public class BackendConfirmationEventArgs : EventArgs
    {
        /// <summary>
        /// Создает новый экземпляр класса <see cref="BackendConfirmationEventArgs" />.
        /// </summary>
        public BackendConfirmationEventArgs(IDictionary<WpfModelDataId, object> pageModel, bool isOpened)
        {
            // The page model is copied, so later changes to the provider's dictionary do not show
            // through this event's PageModel.
            PageModel = new Dictionary<WpfModelDataId, object>(pageModel);
            IsOpened = isOpened;
        }

        /// <summary>
        /// Возвращает идентификатор страницы.
        /// </summary>
        public string PageId { get { return (string)PageModel[WpfModelDataId.PageName]; } }
        /// <summary>
        /// Возвращает признак открытого или закрытого действия.
        /// </summary>
        public bool IsOpened { get; private set; }
        /// <summary>
        /// Возвращает модель страницы, к которой относится
        /// текущее событие.
        /// </summary>
        public IDictionary<WpfModelDataId, object> PageModel { get; private set; }
    }
}
