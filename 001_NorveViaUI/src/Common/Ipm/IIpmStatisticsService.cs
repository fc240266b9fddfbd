using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm;

namespace NorveVia.UI.Common.Ipm
{
    /// <summary>
    /// The Async variants return void, so a caller cannot await them or observe whether sending
    /// succeeded.
    /// </summary>
    [PublicAPI]
    public interface IIpmStatisticsService
    {
        /// <summary>
        /// Отправляет статистику на клик любой кнопки UI
        /// </summary>
        /// <param name="contentId"></param>
        /// <param name="buttonId"></param>
        /// <param name="statsLicenseType"></param>
        void SendStatisticsOnInteractEvent(
            string contentId,
            string buttonId,
            LicenseNotificationType statsLicenseType);

        /// <summary>
        /// Отправляет статистику на клик HTML CTA кнопки
        /// </summary>
        /// <param name="contentId"></param>
        /// <param name="statsLicenseType"></param>
        void SendStatisticsOnHtmlButtonInteractEvent(string contentId, LicenseNotificationType statsLicenseType);

        /// <summary>
        /// Отправляет статистику на показ актуального IPM уведомления
        /// (тип LicenseNotificationType некорректен для новостей, используем 0-пустое значение)
        /// </summary>
        /// <param name="contentId"></param>
        /// <param name="notificationType">Current notification type. Default 0.</param>
        void SendStatisticsOnShowNotification(string contentId, LicenseNotificationType notificationType);

        /// <summary>
        /// Отправляет статистику на показ кастомной кнопки
        /// </summary>
        /// <param name="contentId"></param>
        /// <param name="buttonId"></param>
        void SendStatisticsOnShowButton(string contentId, string buttonId);

        /// <summary>
        /// Отправляет статистику на клик кастомной кнопки
        /// </summary>
        /// <param name="contentId"></param>
        /// <param name="buttonId"></param>
        void SendStatisticsOnCustomButtonClickEvent(string contentId, string buttonId);

        /// <summary>
        /// Shares its argument list with SendStatisticsOnShowButton and differs only in how it is
        /// dispatched.
        /// </summary>
        void SendStatisticsOnShowButtonAsync(string contentId, string buttonId);
        /// <summary>
        /// For news, pass 0 as notificationType, as the synchronous overload's summary says,
        /// because LicenseNotificationType does not fit news.
        /// </summary>
        void SendStatisticsOnShowNotificationAsync(string contentId, LicenseNotificationType notificationType);
        /// <summary>
        /// Asynchronous counterpart of SendStatisticsOnCustomButtonClickEvent with the same
        /// arguments.
        /// </summary>
        void SendStatisticsOnCustomButtonClickEventAsync(string contentId, string buttonId);
    }
}
