/*
 * Maps each privacy-cleaner screen request to a page type and shows it in the main window, through
 * a navigation service taken from the container on first use. Every show method except the preview
 * one goes through one generic helper that passes no parameters. The preview method passes a
 * purchase scenario to a purchase-aware navigation call instead.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner
{
    public sealed class PrivacyCleanerLauncher : IPrivacyCleanerNavigator
    {
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        public PrivacyCleanerLauncher(IUnityContainer container) 
        {
            Guard.ArgumentIsNotNull(container);
            // The Lazy wrapper delays resolving the navigation service until the first show call,
            // so building the launcher does not build it; the Resolve method group serves as the
            // factory.
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
        }

        public void ShowCleaningPrivacyCleaner()
            => ShowInMainWindowOrSettingsPage<CleaningPage>();

        public void ShowFinishPrivacyCleaner()
            => ShowInMainWindowOrSettingsPage<PrivacyCleanerFinishPage>();

        public void ShowFinishPrivacyCleanerRestore()
            => ShowInMainWindowOrSettingsPage<PrivacyCleanerFinishRestorePage>();

        public void ShowPreviewPrivacyCleaner(PurchaseScenario scenario)
            => _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<PreviewingPage>(scenario);

        public void ShowPreviewPrivacyCleanerRestore()
            => ShowInMainWindowOrSettingsPage<PreviewingSettingsToRestorePage>();

        public void ShowPrivacyCleaner()
            => ShowInMainWindowOrSettingsPage<SearchingPage>();

        public void ShowPrivacyCleanerRestore()
            => ShowInMainWindowOrSettingsPage<SearchingRestorePage>();

        public void ShowRestoringPrivacyCleaner()
            => ShowInMainWindowOrSettingsPage<RestoringSettingsPage>();

        private void ShowInMainWindowOrSettingsPage<TView>(IDictionary<string, string> parameters = null)
            where TView : FrameworkElement
        {
            // Despite the helper's name, it always targets the main window, and every caller in
            // this class omits parameters, so null is what reaches ShowInMainWindow.
            _navigationInMainWindow.Value.ShowInMainWindow<TView>(parameters);
        }
    }
}
