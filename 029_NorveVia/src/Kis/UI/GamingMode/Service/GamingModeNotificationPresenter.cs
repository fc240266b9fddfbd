/*
 * Extension that shows a window near the top-right screen corner with offsets of 10 and 10, and
 * does nothing if no position is found.
 */
using System.Windows;
using NorveVia.Kis.UI.Notifications;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.GamingMode.Service;

public static class GamingModeNotificationPresenter
{
    public static void ShowNearTopRightCorner(this Window window)
    {
        Guard.ArgumentIsNotNull(window, nameof(window));
        var pos = window.GetPositionNearTopRightScreenCorner(10, 10);
        if (!pos.HasValue)
            return;

        window.ShowWindow(pos.Value, true);
    }
}
