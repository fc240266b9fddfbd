using System.Windows;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Resources.Schemas.Notification;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Component;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Structures;
using NorveVia.UI.Platform.Assistances.TimeoutAssistance;
using NorveVia.UI.Platform.Balloons.Details;
using NorveVia.UI.Platform.Colors;
using NorveVia.UI.Platform.Resources;
using NorveVia.UI.Platform.ViewModel;
using NorveVia.UI.Platform.ViewModel.DataBridges;
using NorveVia.UI.Platform.Visual;

namespace NorveVia.UI.Platform.Balloons
{
    /// <summary>
    /// Контроллер отображения нотификаций
    /// </summary>
    public interface INotificationWindowController
    {
        /// <summary>
        /// Попытаться показать уведомление
        /// </summary>
        /// <param name="notification">уведомление</param>
        /// <returns>true, если уведомление показано</returns>
        bool ShowNotification(BalloonNotification notification);
    }
}
