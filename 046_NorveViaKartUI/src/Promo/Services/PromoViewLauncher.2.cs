/*
 * Opens the promo page in the main window when asked.
 */
using System;
using NorveVia.Kart.UI.Promo.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Promo.Services;

public sealed class PromoViewLauncher
{
    /// <summary>
    /// Lazy, so the main-window navigation is resolved on the first ShowPromoPage call rather than
    /// when the launcher is built.
    /// </summary>
    private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

    public PromoViewLauncher(Lazy<NavigationInMainWindow> navigationInMainWindow)
    {
        _navigationInMainWindow = Guard.EnsureArgumentIsNotNull(navigationInMainWindow);
    }

    public void ShowPromoPage() => _navigationInMainWindow.Value.ShowInMainWindow<PromoPage>();
}
