/*
 * Turns a "new application detected" event into an on-screen alert. The handler resolves the
 * reported executable path through the application info provider. It builds a DTO that always
 * carries the fixed notification id. On a successful lookup the DTO also carries the product name
 * and vendor from the module's version info. On any other result code those fields stay unset and
 * an error is traced. Either way the DTO is passed to the view navigator, and the method reports
 * the notification as handled.
 */
using NorveVia.Kis.UI.RemoteControlDetection.NewApplicationDetected.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.Bl.RemoteControlDetection;
using NorveVia.Platform.UI.Shell.Services.RemoteControlDetection;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.RemoteControlDetection.NewApplicationDetected.Service
{
    /// <summary>
    /// Обработчик уведомлений от процедуры «Мониторинг приложений» о запуске неизвестных приложений
    /// </summary>
    public sealed class NewApplicationDetectedNotificationHandler
        : UiNotificationContentHandler<NewApplicationDetectedEvent>
    {
        /// <summary>Идентификатор уведомления об обнаружении нового приложения</summary>
        private const uint NewApplicationDetectedNotificationId = 262550u;

        /// <summary>Компонентный трассировщик</summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PremiumSupport");

        /// <summary>
        /// Навигатор вьюх
        /// </summary>
        private readonly ViewNavigator _viewNavigator;

        /// <summary>
        /// Провайдер информации о приложениях.
        /// </summary>
        private readonly IApplicationInfoProvider _applicationInfoProvider;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="viewNavigator">Навигатор.</param>
        /// <param name="applicationInfoProvider">Провайдер информации о приложениях.</param>
        public NewApplicationDetectedNotificationHandler(
            ViewNavigator viewNavigator,
            IApplicationInfoProvider applicationInfoProvider)
        {
            // Both dependencies are used on every notification, so null is rejected here instead
            // of failing later inside ProcessNotification.
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(applicationInfoProvider, nameof(applicationInfoProvider));
            
            _viewNavigator = viewNavigator;
            _applicationInfoProvider = applicationInfoProvider;
        }

        /// <summary>
        /// Получает информацию об обнаруженном приложении и отображает уведомление о нём
        /// </summary>
        /// <param name="tag">Тэг уведомления</param>
        /// <param name="notification">Уведомление об обнаружении нового приложения</param>
        /// <param name="ipmContent">Контент</param>
        /// <returns>Успешно ли обработано сообщение</returns>
        protected override bool ProcessNotification(
            string tag,
            NewApplicationDetectedEvent notification,
            IUnknownInterface ipmContent)
        {
            // Assigned on both branches below, so exactly one DTO reaches the navigator per
            // notification.
            NewApplicationDetectedDto notificationDto;

            // Only an exact sOk result counts as success; any other code, including other
            // success-like codes, takes the fallback branch.
            var result = _applicationInfoProvider.GetApplicationInfoByPath(
                notification.ApplicationPath, out var applicationInfo);

            if (result == ResultCode.sOk)
            {
                // Product and Vendor are copied as-is; empty or null values here pass straight
                // through to the popup text.
                var verInfo = applicationInfo.ExecModuleInfo.VersionInfo;
                notificationDto = new NewApplicationDetectedDto
                                  {
                                      NotificationId     = NewApplicationDetectedNotificationId,
                                      ApplicationName    = verInfo.Product,
                                      ApplicationVendor  = verInfo.Vendor
                                  };
            }
            else
            {
                // Without application info the popup is still shown, carrying only the id, so the
                // user is alerted even when the lookup fails.
                notificationDto = new NewApplicationDetectedDto
                                  {
                                      NotificationId     = NewApplicationDetectedNotificationId
                                  };

                // Logs the path, the event's SerId and the result code so a failed lookup can be
                // matched to its notification.
                Tracer.TraceError(
                    $"{nameof(NewApplicationDetectedNotificationViewModel)}: unable to " +
                    $"get application info for {notification.ApplicationPath} " +
                    $"(notification ID = {notification.SerId}). {result}");
            }

            // Display goes through the navigator, so this handler never creates the window or view
            // model itself.
            _viewNavigator.ShowNewApplicationDetectedNotification(notificationDto);

            // True is returned on both branches; a failed lookup degrades the popup's content but
            // does not mark the notification as unprocessed.
            return true;
        }
    }
}
