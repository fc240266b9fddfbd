/*
 * Shows the cryptojacking notification window through a WindowLauncher resolved from the
 * container.
 */
namespace NorveVia.Kis.UI.Reporting.Services;

using System;

using NorveVia.Kis.UI.Reporting.View.NotificationType.View;
using NorveVia.Kis.UI.Reporting.ViewModel.CryptojackingNotification;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;

public sealed class CryptojackingNotificationViewLauncher : ICryptojackingNotificationViewLauncher
{
    private readonly Lazy<WindowLauncher> _windowLauncher;

    public CryptojackingNotificationViewLauncher(IUnityContainer container)
    {
        Guard.ArgumentIsNotNull(container);

        // Resolution waits for the first ShowCryptojackingNotification call. Lazy's default
        // thread-safe mode then runs container.Resolve at most once.
        _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
    }

    public void ShowCryptojackingNotification()
    {
        _windowLauncher.Value.ShowWindow<CryptojackingNotificationView>();
    }
}
