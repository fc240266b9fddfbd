using System;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.Toasts;

namespace NorveVia.Kis.UI.GamingMode.Service;

/// <summary>
/// Notification handler to show the gaming mode notification.
/// </summary>
public sealed class GamingModeNotificationHandler : UiNotificationContentHandler<GamingModeNotification>
{
    private readonly ViewNavigator _viewNavigator;
    private readonly Lazy<WinAppNotificationToastController> _toastController;

    /// <summary>
    /// Initializes a new instance of the <see cref="GamingModeNotificationHandler"/> class.
    /// </summary>
    /// <param name="viewNavigator">The <see cref="ViewNavigator"/> instance.</param>
    /// <param name="toastController">The delegate of <see cref="WinAppNotificationToastController"/> instance.</param>
    public GamingModeNotificationHandler(ViewNavigator viewNavigator, Func<WinAppNotificationToastController> toastController)
    {
        Guard.ArgumentIsNotNull(viewNavigator);
        Guard.ArgumentIsNotNull(toastController);

        _viewNavigator = viewNavigator;
        // The factory runs only when the first toast is shown, so the toast controller is never
        // created on systems below Windows 10.
        _toastController = new Lazy<WinAppNotificationToastController>(toastController);
    }

    /// <inheritdoc />
    protected override bool ProcessNotification(string tag, GamingModeNotification notification, IUnknownInterface ipmContent)
    {
        // The in-app notification is always shown. The system toast is added on top of it only on
        // Windows 10 or later.
        _viewNavigator.ShowGamingModeNotification(notification);

        if (Environment.OSVersion.IsWin10OrHigher())
            _toastController.Value.ShowNotification(BalloonNotification.Create(notification, ipmContent));

        // Returns true whether or not a toast was shown.
        return true;
    }
}
