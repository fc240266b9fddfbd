/*
 * Shows the promo page inside the main window. The main-window navigation object is wrapped in
 * Lazy, so it is not resolved when the launcher is built, only on the first ShowPromoPage call.
 */
using NorveVia.Kart.UI.Promo.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kart.UI.Promo.Services
{
    /// <summary>
    /// Открытие страницы улучшения защиты
    /// </summary>
    public sealed class PromoViewLauncher
    {
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        public PromoViewLauncher(Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            _navigationInMainWindow = Guard.EnsureArgumentIsNotNull(navigationInMainWindow);
        }

        /// <summary>
        /// Отображает <see cref="PromoPage"/> в рамках главного окна
        /// </summary>
        public void ShowPromoPage()
        {
            // Reading Value resolves the navigation object on first use and reuses the same
            // instance on later calls.
            _navigationInMainWindow.Value.ShowInMainWindow<PromoPage>();
        }
    }
}
