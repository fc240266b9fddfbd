/*
 * Opens Kes views inside the support window through a navigation service that is created only when
 * a Show method first runs. Each public method picks a view type and routes through one private
 * helper, which always passes KesMainView as the second type argument. Only the license view
 * receives parameters, a dictionary with IsSupportMode set to true.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using NorveVia.Kes.UI.Licensing.View;
using NorveVia.Kes.UI.Support.Services;
using NorveVia.Kes.UI.Support.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kes.UI.Support
{
    public sealed class SupportViewLauncher
    {
        /// <summary>
        /// Lazy defers building the navigation service until Value is first read in the helper.
        /// </summary>
        private readonly Lazy<KesNavigationInSupportWindow> _navigationInSupportWindow;

        public SupportViewLauncher(Lazy<KesNavigationInSupportWindow> navigationInSupportWindow)
        {
            _navigationInSupportWindow = Guard.EnsureArgumentIsNotNull(navigationInSupportWindow, null, "navigationInSupportWindow");
        }

        public void ShowSupport() => ShowInSupportWindow<KesMainView>();

        public void ShowSupportTools() => ShowInSupportWindow<KesSupportToolsView>();

        public void ShowSupportLicenseInfo() => ShowInSupportWindow<KesLicenseManager>(new Dictionary<string, object>()
        {
            { "IsSupportMode", true }
        });

        public void ShowCloudXdrSettings() => ShowInSupportWindow<CloudXdrSettings>();
        
        private void ShowInSupportWindow<TView>(Dictionary<string, object> parameters = null) where TView : FrameworkElement
        {
            _navigationInSupportWindow.Value.ShowInSupportWindow<TView, KesMainView>(parameters);
        }
    }
}
