/*
 * Gives callers two entry points that show either the main support view or the
 * terms-and-conditions view in the support window, each passing SupportMainView as the second view
 * type and no parameters through the lazily created navigation service.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kart.UI.Support.View;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Support.Services
{
    public sealed class SupportViewLauncher
    {
        private readonly Lazy<NavigationInSupportWindow> _navigationInSupportWindow;

        public SupportViewLauncher(Lazy<NavigationInSupportWindow> navigationInSupportWindow)
        {
            _navigationInSupportWindow = navigationInSupportWindow.EnsureArgumentIsNotNull(nameof(navigationInSupportWindow));
        }

        public void ShowSupport() =>
            ShowInSupportWindow<SupportMainView>();

        public void ShowSupportTermsAndConditions() =>
            ShowInSupportWindow<SupportAgreementsView>();

        private void ShowInSupportWindow<TView>(Dictionary<string, object> parameters = null) where TView : System.Windows.FrameworkElement
        {
            _navigationInSupportWindow.Value.ShowInSupportWindow<TView, SupportMainView>(parameters);
        }
    }
}
