/*
 * Opens privacy protection pages in the main window and shows floating notification windows for
 * webcam and microphone use. Page methods run navigation through the UI executer and pass the
 * selected application id to the resolved view model through a dependency override. Widget methods
 * share ShowWidget, which adds a window only for a device session key not yet in the shared
 * AudioVideoDeviceNotificationsContainer. It stacks the new window below the lowest tracked one
 * and removes the entry when the window closes. The region manager and main-window navigation are
 * resolved lazily on first use.
 */
namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Threading;
    using NorveVia.Kis.UI.Common.Service;
    using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;
    using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.View;
    using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.ViewModel;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.Settings.View.Protection;
    using NorveVia.Kis.UI.Settings.View.Protection.Webcam;
    using NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCam;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
    using NorveVia.UI.Core.Autotests;
    using NorveVia.UI.Core.Services.Statistics;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services.ViewNavigation;
    using Prism.Regions;

    public sealed class WebcamViewLauncher : IWebcamViewLauncher
    {
        private readonly IUnityContainer _container;

        private readonly IUiEventController _uiEventController;

        /// <summary>
        /// Lazy, so these are taken from the container only on first use rather than at
        /// construction; ViewNavigationEvents, by contrast, is resolved immediately.
        /// </summary>
        private readonly Lazy<IRegionManager> _regionManager;

        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        private readonly ViewNavigationEvents _viewNavigationEvents;

        /// <summary>
        /// Tracks open notification windows by session key; this class adds an entry when it shows
        /// a window and removes it when that window closes.
        /// </summary>
        private readonly AudioVideoDeviceNotificationsContainer _audioVideoDeviceNotificationsContainer;

        public WebcamViewLauncher(IUnityContainer container, IUiEventController uiEventController, AudioVideoDeviceNotificationsContainer audioVideoDeviceNotificationsContainer)
        {
            _container = container.EnsureArgumentIsNotNull();
            _uiEventController = uiEventController.EnsureArgumentIsNotNull();
            _audioVideoDeviceNotificationsContainer = audioVideoDeviceNotificationsContainer.EnsureArgumentIsNotNull();

            _regionManager = new Lazy<IRegionManager>(container.Resolve<IRegionManager>);
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
            _viewNavigationEvents = container.Resolve<ViewNavigationEvents>();
        }

        /// <summary>
        /// The id is passed as a DependencyOverride&lt;ulong&gt;, so the ulong dependency of the
        /// resolved view model receives it; the default is 0. InUiAsync runs the navigation on the
        /// UI thread.
        /// </summary>
        public void ShowWebcamBannedPrograms(ulong selectedApplicationId = 0)
        {
            Executers.InUiAsync(() => _navigationInMainWindow.Value.ShowInMainWindow<WebcamBannedApplicationsPage, WebcamBannedApplicationCollectionViewModel>(
                _container,
                null,
                new DependencyOverride<ulong>(selectedApplicationId)));
        }

        public void ShowMicrophoneBannedPrograms(ulong selectedApplicationId = 0)
        {
            Executers.InUiAsync(() => _navigationInMainWindow.Value.ShowInMainWindow<MicrophoneBannedApplicationsPage, MicrophoneBannedApplicationCollectionViewModel>(
                _container,
                null,
				new DependencyOverride<ulong>(selectedApplicationId)));
        }

        public void ShowProgramsThatHiddenWebcamNotifications(ulong selectedApplicationId = 0)
        {
            Executers.InUiAsync(() => _navigationInMainWindow.Value.ShowInMainWindow<WebcamDoNotNotifyAboutConnectingPage, WebcamDoNotNotifyAboutConnectingViewModel>(
                _container,
                null,
				new DependencyOverride<ulong>(selectedApplicationId)));
        }

        public void ShowProgramsThatHiddenMicrophoneNotifications(ulong selectedApplicationId = 0)
        {
            Executers.InUiAsync(() => _navigationInMainWindow.Value.ShowInMainWindow<MicrophoneDoNotNotifyAboutConnectingPage, MicrophoneDoNotNotifyAboutConnectingViewModel>(
                _container,
                null,
				new DependencyOverride<ulong>(selectedApplicationId)));
        }

        public void ShowWebcamWidget(AudioVideoDeviceNotificationData notification)
        {
            // The string names the key under which the notification is placed in the region
            // context for the new window.
            ShowWidget<WebcamUsageViewModel>("webcamEvent", notification, notification.Data);
        }

        public void ShowMicrophoneWidget(AudioVideoDeviceNotificationData notification)
        {
            ShowWidget<MicrophoneUsageViewModel>("microphoneEvent", notification, notification.Data);
        }

        public void ShowWebcamAndMicrophoneWidget(AudioVideoDeviceNotificationData notification)
        {
            ShowWidget<WebcamAndMicrophoneUsageViewModel>("webcamAndMicrophoneEvent", notification, notification.Data);
        }

        public void ShowWebcamAndMicrophoneControlSettings()
        {
            // Unlike the page methods above, this navigates directly on the calling thread without
            // the UI executer.
            _navigationInMainWindow.Value.ShowInMainWindow<WebcamSettingsPage>();
        }

        private void ShowWidget<TViewModel>(string eventParameter, object parameter, AccessNotifyEvent accessNotifyEvent)
            where TViewModel : MultimediaNotificationViewModel
        {
            // The key is computed on the UI thread, together with the check and the add, and is
            // captured by the closures below, so OnWindowClosed removes exactly the entry added
            // for this window.
            AudioVideoDeviceSessionKey key = default(AudioVideoDeviceSessionKey);
            // If a window already exists for this session, nothing new is shown, so repeated
            // events for the same process and device do not stack windows.
            Executers.InUiSyncOrAsync(
                () =>
                {
                    if (!TryGetMultimediaNotificationKey(accessNotifyEvent, out key))
                    {
                        var window = CreateNotificationWindow();
                        // The new window is positioned before it is added to the container, so the
                        // bottom it is placed under belongs to the windows already open.
                        MapWindowByPosition(window);
                        _audioVideoDeviceNotificationsContainer.AddWindow(key, window);
                    }
                });

            Window CreateNotificationWindow()
            {
                // The context is set before the window and view model are resolved, so they are
                // created while this notification's entry is in place.
                _regionManager.Value.Regions["InnerMainWindowRegion"].Context = new Dictionary<string, object> { { eventParameter, parameter } };

                var window = _container.Resolve<MultimediaNotification>();
                // Subscribed before Show so that closing removes the container entry; the handler
                // unsubscribes itself.
                window.Closed += OnWindowClosed;
                window.DataContext = _container.Resolve<TViewModel>();
                _uiEventController.BindToWindow(window);
                WindowIconManager.SetWindowIcon(window);
                window.Show();
                NotifyViewNavigatedToViewAutotestEvent(window);
                return window;
            }

            void OnWindowClosed(object sender, EventArgs e)
            {
                _audioVideoDeviceNotificationsContainer.RemoveWindow(key);
                Guard.EnsureArgumentIsInstanceOfType<Window>(sender).Closed -= OnWindowClosed;
            }

            void NotifyViewNavigatedToViewAutotestEvent(Window window)
            {
                _viewNavigationEvents.NotifyNavigatedToView(window, ElementNavigationType.Forward);
            }

            bool TryGetMultimediaNotificationKey(AccessNotifyEvent accessNotifyEvent, out AudioVideoDeviceSessionKey key)
            {
                // The key is built from the event alone, so two events that map to the same key
                // are treated as the same session.
                key = new AudioVideoDeviceSessionKey(accessNotifyEvent);
                return _audioVideoDeviceNotificationsContainer.Windows.ContainsKey(key);
            }

            void MapWindowByPosition(Window window)
            {
                // Orders the existing windows by bottom edge and takes the last, which is the
                // lowest on screen. Example: bottoms 120 and 240 give Top 240. With no windows,
                // LastOrDefault returns the default Rect, whose Bottom is 0, so the window goes to
                // Top 0.
                var rect = _audioVideoDeviceNotificationsContainer
                    .Windows
                    .Values
                    .Select(w => w.RestoreBounds)
                    .OrderBy(rc => rc.Bottom)
                    .LastOrDefault();

                window.Top = rect.Bottom;
            }
        }
    }
}
