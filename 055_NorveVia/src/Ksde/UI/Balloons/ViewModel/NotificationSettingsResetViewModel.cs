/*
 * View model for the balloon about notification display settings being reset. It adds no members
 * and uses the base class to hold the notification and its typed data.
 */
using System.Windows;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    /// <summary>
    /// Модель представления баллуна о сбросе настроек отоброжения уведомлений.
    /// </summary>
    public sealed class NotificationSettingsResetViewModel : BalloonNotificationViewModel<NotificationSettingsResetEventData>
    {
        public NotificationSettingsResetViewModel(BalloonNotification balloonNotification) : base(balloonNotification)
        {
        }
    }
}
