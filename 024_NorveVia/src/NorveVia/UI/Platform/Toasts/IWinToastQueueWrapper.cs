using System.Collections.Generic;

using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;

namespace NorveVia.UI.Platform.Toasts
{
    public interface IWinToastQueueWrapper
    {
        /// <summary>
        /// Показ тоста с использованием Win10 провайдера.
        /// </summary>
        /// <param name="toastNotificationData">Данные по тосту.</param>
        /// <returns>Контроллер тоста.</returns>
        IToastController ShowWinToast(XmlPayloadToastDataBase toastNotificationData);

        /// <summary>
        /// Обновление тоста с использованием Win10 провайдера.
        /// </summary>
        /// <param name="toastNotificationData">Данные по тосту.</param>
        /// <returns>Контроллер тоста.</returns>
        IToastController UpdateWinToast(XmlPayloadToastDataBase toastNotificationData);

        /// <summary>
        /// Удаление тоста по тегу.
        /// </summary>
        /// <param name="tag">Тег тоста.</param>
        void RemoveWinToast(string tag);

        /// <summary>
        /// Получение всех тостов в центре активности.
        /// </summary>
        /// <returns>Коллекция тостов, содержащихся в центре активности.</returns>
        List<IToastNotification> GetToastsInActionCenter();
    }
}
