/*
 * Opens the privacy protection page in the main window, either with no navigation parameters or
 * with a dictionary holding one boolean flag. The navigation object is wrapped in Lazy, so it is
 * created or resolved only when one of the show methods first reads its Value, not when the
 * launcher is built.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using NorveVia.Kis.UI.PrivacyProtection.View;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.Kis.UI.PrivacyProtection.Service;

namespace NorveVia.Kis.UI.PrivacyProtection.Service
{
    public sealed class PrivacyProtectionViewLauncher : IPrivacyProtectionViewLauncher
    {
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        public PrivacyProtectionViewLauncher(IUnityContainer unityContainer,
                                             Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            Guard.ArgumentIsNotNull(unityContainer, null, nameof(unityContainer));
            Guard.ArgumentIsNotNull(navigationInMainWindow, null, nameof (navigationInMainWindow));
            _navigationInMainWindow = navigationInMainWindow;
        }

        public void ShowPrivacyProtection()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<PrivacyProtectionPage>();
        }

        /// <summary>
        /// Sends the flag under the key constant defined on PrivacyProtectionViewModel, so sender
        /// and reader share one name.
        /// </summary>
        public void ShowPrivacyProtection(bool showZalsalioPromo)
        {
            var navigationParameters = new Dictionary<string, object>()
            {
                { PrivacyProtectionViewModel.ShowZalsalioPromoNavigationParameter, showZalsalioPromo }
            };
            _navigationInMainWindow.Value.ShowInMainWindow<PrivacyProtectionPage>(navigationParameters);
        }
    }
}
