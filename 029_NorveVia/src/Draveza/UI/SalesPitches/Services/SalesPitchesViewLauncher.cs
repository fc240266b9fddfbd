/*
 * Opens the sales pitches page by handing the SalesPitchesPage type to a main-window navigation
 * object, which is held as Lazy and resolved only when a page is first shown.
 */
using System;
using NorveVia.Kis.UI.SalesPitches.Services.Interfaces;
using NorveVia.Kis.UI.SalesPitches.Views;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.SalesPitches.Services
{
    public sealed class SalesPitchesViewLauncher : ISalesPitchesViewLauncher
    {
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        public SalesPitchesViewLauncher(
            Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            _navigationInMainWindow = Guard.EnsureArgumentIsNotNull(navigationInMainWindow);
        }

        public void ShowSalesPitchesPage()
        {
            // Reading Value here creates the navigation object on first use, and later calls reuse
            // that same instance.
            _navigationInMainWindow.Value.ShowInMainWindow<SalesPitchesPage>();
        }
    }
}
