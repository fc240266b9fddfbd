/*
 * Opens the remote-control detection views. The settings page is shown inside the main window
 * through the base class. The new-application popup is shown as its own window. The popup's view
 * model is resolved from the Unity container with a DependencyOverride, so the DTO given here is
 * injected into the constructor. Its other parameters, product type and navigator, still come from
 * container registrations.
 */
using System;
using NorveVia.Kis.UI.Common.Services;
using NorveVia.Kis.UI.RemoteControlDetection.NewApplicationDetected.View;
using NorveVia.Kis.UI.RemoteControlDetection.NewApplicationDetected.ViewModel;
using NorveVia.Kis.UI.RemoteControlDetection.NewApplicationDetected.ViewModel.Factory;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.View.PremiumServices.RemoteControlDetection;
using NorveVia.Platform.UI.Shell.Services.RemoteControlDetection;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.IoC.Typed;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.ViewNavigation.WindowParameters;
using NorveVia.UI.Services.ViewNavigation.ViewParameters;

namespace NorveVia.Kis.UI.RemoteControlDetection.Services
{
    /// <inheritdoc />
    public sealed class RemoteControlDetectionViewLauncher
        : ViewLauncherBase, IRemoteControlDetectionViewLauncher
    {
        /// <summary> Constructor. </summary>
        /// <param name="windowLauncher">Сервис для приложения окон</param>
        /// <param name="navigationInMainWindow">Главное окно</param>
        /// <param name="container">Контейнер</param>
        public RemoteControlDetectionViewLauncher(
            Lazy<WindowLauncher> windowLauncher,
            Lazy<NavigationInMainWindow> navigationInMainWindow,
            IUnityContainer container)
            : base(windowLauncher, navigationInMainWindow, container)
        {
        }

        /// <inheritdoc />
        public void ShowRemoteControlDetectionSettings()
        {
            // The page type is resolved and placed by the base class's main-window navigation, and
            // nothing needs to be passed to it.
            ShowInMainWindow<RemoteControlDetectionSettingsPage>();
        }

        /// <inheritdoc />
        public void ShowNewApplicationDetectedNotification(NewApplicationDetectedDto notification)
        {
            // The factory lambda runs when the window launcher creates the window, and each call
            // gets a fresh view model carrying this specific notification.
            WindowLauncher.ShowWindow<NewApplicationDetectedNotificationView, NewApplicationDetectedNotificationViewModel>(
                () => Container.Resolve<NewApplicationDetectedNotificationViewModel>(
                    new DependencyOverride<NewApplicationDetectedDto>(notification)));
        }
    }
}
