/*
 * Opens the Safe Banking screens, either as pages in the main window or as separate windows. Two
 * helpers are taken from the container lazily, on first use: main-window navigation for pages and
 * the window launcher for windows. The feedback windows get their data after they are shown,
 * through the view model in the window's DataContext. The hypervisor notification and the edit-URL
 * page get their data when their view model is resolved, through container overrides.
 */
using System;
using System.Windows;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.SafeBanking.BrowserLaunch.View;
using NorveVia.Kis.UI.SafeBanking.Feedback.View;
using NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel;
using NorveVia.Kis.UI.SafeBanking.Service.Interfaces;
using NorveVia.Kis.UI.SafeBanking.UrlList.Model;
using NorveVia.Kis.UI.SafeBanking.UrlList.View;
using NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel;
using NorveVia.Kis.UI.Settings.View.Protection;
using NorveVia.Kis.UI.HypervisorSupport.HypervisorUnavailable.View;
using NorveVia.Kis.UI.HypervisorSupport.HypervisorUnavailable.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.ViewNavigation.Parameters;

namespace NorveVia.Kis.UI.SafeBanking.Service
{
    public sealed class SafeBankingViewLauncher : ISafeBankingViewLauncher
    {
        #region fields
        private readonly IUnityContainer _container;
        /// <summary>
        /// Lazy defers resolving each helper until a method first needs it, then reuses that one
        /// instance for later calls.
        /// </summary>
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        #endregion

        #region ctor
        public SafeBankingViewLauncher(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);

            _container = container;
            _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
        }
        #endregion

        #region ISafeBankingViewLauncher implementation
        public void ShowSafeBanking() =>
            _navigationInMainWindow.Value.ShowInMainWindow<SafeBankingUrlListPage>();

        public void ShowSafeMoneySettings() =>
            _navigationInMainWindow.Value.ShowInMainWindow<SafeMoneySettingsPage>();

        public void ShowSafeBankingBrowserLaunchFailedMessageBox() =>
            _windowLauncher.Value.ShowWindow<SafeBrowserLaunchFailedWindow>();

        public void ShowSiteFeedback(string url, IFeedbackSender sender)
        {
            // The view model is only reachable through DataContext once the window exists, so url
            // and sender are passed in the post-show callback; a DataContext of another type casts
            // to null and is caught by the guard before SetParameters.
            _windowLauncher.Value.ShowWindow<SafeBankingFeedbackWindow>(postShowAction: window =>
            {
                var viewModel = window.DataContext as SafeBankingFeedbackViewModel;

                Guard.IsNotNull(viewModel, $"{nameof(viewModel)} must be not null.");

                viewModel!.SetParameters(url, sender);
            });
        }

        public void ShowFeedbackTechnicalInformation(string url, AdditionalSentInfo additionalSentInfo)
        {
            _windowLauncher.Value.ShowWindow<FeedbackTechnicalInformationView>(
                postShowAction: window =>
                {
                    // Same post-show pattern as the feedback window, carrying the extra sent
                    // information instead of a sender.
                    var viewModel = window.DataContext as FeedbackTechnicalInformationViewModel;

                    Guard.IsNotNull(viewModel, $"{nameof(viewModel)} must be not null.");

                    viewModel!.SetParameters(url, additionalSentInfo);
                });
        }

        public void ShowHypervisorUnavailableNotification(HypervisorUnavailableUiNotification notification)
        {
            // The factory resolves the view model with a ParameterOverride keyed by
            // nameof(notification), so the view model's constructor parameter must keep the name
            // notification for the value to be matched.
            _windowLauncher.Value.ShowWindow<HypervisorUnavailableNotificationView, HypervisorUnavailableNotificationViewModel>(
                () => _container.Resolve<HypervisorUnavailableNotificationViewModel>(new ParameterOverride(nameof(notification), notification)));
        }

        public void ShowEditUrlPage(UrlInfo urlInfo)
        {
            // DependencyOverride supplies this urlInfo wherever a UrlInfo is needed while the edit
            // view model is being resolved.
            _navigationInMainWindow.Value.ShowInMainWindow<SafeBankingEditUrlPage, SafeBankingEditUrlViewModel>(_container, null,
                new DependencyOverride<UrlInfo>(urlInfo));

        }

        public void ShowAddUrlPage() =>
            _navigationInMainWindow.Value.ShowInMainWindow<SafeBankingAddUrlPage>();

        #endregion
    }
}
