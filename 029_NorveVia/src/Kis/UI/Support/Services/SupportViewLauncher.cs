/*
 * Opens the support screens. Five of them are shown as content inside the support window through
 * NavigationInSupportWindow, each with MainView as the second type argument. Troubleshooting
 * reports, their privacy policy, the about window and the manual dump notification open as
 * separate windows through WindowLauncher. Both helpers are resolved from the container lazily, on
 * first use.
 */
namespace NorveVia.Kis.UI.Support.Services
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using NorveVia.Kis.UI.AboutWindow.View;
    using NorveVia.Kis.UI.Support.View;
    using NorveVia.Kis.UI.Support.ViewModel;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;
    using NorveVia.UI.Platform.Services.ViewNavigation;
    using NorveVia.UI.Platform.Views.SendTroubles.View;

    public sealed class SupportViewLauncher : ISupportViewNavigator
    {
        public SupportViewLauncher(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));

            _container                     = container;
            _windowLauncher                = new(container.Resolve<WindowLauncher>);
            // Resolution waits until the first support view or window is requested, and later
            // calls reuse the same instances.
            _navigationInSupportWindow = new(container.Resolve<NavigationInSupportWindow>);
        }

        public void ShowSupport()
        {
            ShowInSupportWindow<MainView>();
        }

        public void ShowSupportTools()
        {
            ShowInSupportWindow<SupportToolsView>();
        }

        public void ShowSupportPrivacyPolicy()
        {
            ShowInSupportWindow<PrivacyPolicyView>();
        }

        public void ShowSupportSendReport()
        {
            ShowInSupportWindow<SendReportView>();
        }

        public void ShowSupportFilesList()
        {
            ShowInSupportWindow<GatheredDataView>();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "UnusedMethodReturnValue.Local")]
        private void ShowInSupportWindow<TView>(Dictionary<string, object> parameters = null) where TView : FrameworkElement
        {
            // Parameters are passed on unchanged; none of the callers in this class supply any, so
            // the value here is always null.
            _navigationInSupportWindow.Value.ShowInSupportWindow<TView, MainView>(parameters);
        }

        public void ShowSendTroubles()
        {
            // Unlike the methods above, these open their own windows instead of changing the
            // content of the support window.
            _windowLauncher.Value.ShowWindow<SendTroublesView>();
        }

        public void ShowSendTroublesPrivacyPolicy()
        {
            _windowLauncher.Value.ShowWindow<SendTroublesPrivacyPolicyView>();
        }

        public void ShowAbout()
        {
            _windowLauncher.Value.ShowWindow<AboutWindowView>();
        }

        public void ShowManualDumpNotification(TimeSpan timeout)
        {
            // The view model comes from a factory delegate. That way, when the launcher requests
            // it, this call's timeout is supplied through a ParameterOverrides entry keyed by the
            // name timeout.
            _windowLauncher.Value.ShowWindow<ManualDumpNotificationWindow, ManualDumpNotificationViewModel>(()=> _container.Resolve<ManualDumpNotificationViewModel>(new ParameterOverrides
                                                                                                      {
                                                                                                      {"timeout", timeout}
                                                                                                      }));
        }

        private readonly IUnityContainer                   _container;
        private readonly Lazy<WindowLauncher>              _windowLauncher;
        private readonly Lazy<NavigationInSupportWindow>   _navigationInSupportWindow;
    }
}
