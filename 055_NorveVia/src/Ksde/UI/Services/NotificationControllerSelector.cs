/*
 * Sends each balloon notification to either a window-based or a toast-based controller, chosen by
 * the balloons mode. The mode is read anew on every call, so a change applies to the next
 * notification. Each controller comes from a factory wrapped in Lazy, so it is built only when
 * first selected and then reused.
 */
using NorveVia.UI.Core.Balloons;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.Ksde.UI.Balloons;
using NorveVia.Ksde.UI.Toasts;
using System;

namespace NorveVia.Ksde.UI.Services;

public sealed class NotificationControllerSelector : NorveVia.Ksde.UI.Balloons.INotificationWindowController
{
    private readonly IBalloonsModeProvider _balloonsModeProvider;
    private readonly Lazy<NotificationWindowController> _notificationWindowController;
    private readonly Lazy<NotificationWin10ToastController> _notificationWin10ToastController;

    public NotificationControllerSelector(IBalloonsModeProvider balloonsModeProvider, Func<NotificationWindowController> notificationWindowController, Func<NotificationWin10ToastController> notificationWin10ToastController)
    {
        Guard.ArgumentIsNotNull(balloonsModeProvider, null, "balloonsModeProvider");
        Guard.ArgumentIsNotNull(notificationWindowController, null, "notificationWindowController");
        Guard.ArgumentIsNotNull(notificationWin10ToastController, null, "notificationWin10ToastController");
        _balloonsModeProvider = balloonsModeProvider;
        // Lazy's default mode runs the factory once even under concurrent first access, so each
        // controller is a single instance.
        _notificationWindowController = new Lazy<NotificationWindowController>(notificationWindowController);
        _notificationWin10ToastController = new Lazy<NotificationWin10ToastController>(notificationWin10ToastController);
    }

    public bool ShowNotification(BalloonNotification balloonNotification, IUnknownInterface ipmContent)
    {
        // Only the notification is checked; ipmContent is forwarded as given, null included.
        Guard.ArgumentIsNotNull(balloonNotification, null, "balloonNotification");
        return GetNotificationController().ShowNotification(balloonNotification, ipmContent);
    }

    private NorveVia.Ksde.UI.Balloons.INotificationWindowController GetNotificationController()
    {
        // Any BalloonsMode value other than the two handled throws UnexpectedValueException
        // instead of showing anything.
        return _balloonsModeProvider.BalloonsMode switch
        {
            BalloonsMode.ShowBalloonsAsToasts => _notificationWin10ToastController.Value,
            BalloonsMode.ShowBalloonsAsWindows => _notificationWindowController.Value,
            _ => throw new UnexpectedValueException(_balloonsModeProvider.BalloonsMode, null, "_balloonsModeProvider.BalloonsMode"),
        };
    }
}
