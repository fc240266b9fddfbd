/*
 * Places a notification window at the top centre of the primary screen once it has loaded, and
 * copies the window's activation state into an attached boolean property. The Activated and
 * Deactivated handlers both write window.IsActive into IsNotificationActive, so markup bound to it
 * can react to focus changes. WindowDragMove lets a mouse press drag the borderless window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Infrastructure;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.ViewModel;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Visuals.Native.Infrastructure;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.View
{
    public sealed partial class MultimediaNotification
    {
        public static readonly DependencyProperty IsNotificationActiveProperty =
            DependencyProperty.RegisterAttached(
                "IsNotificationActive",
                typeof(bool),
                typeof(MultimediaNotification),
                new PropertyMetadata(false));

        public MultimediaNotification()
        {
            InitializeComponent();

            // Manual startup placement keeps WPF from overriding the Left and Top values that
            // AdjustWindowPosition sets.
            WindowStartupLocation = WindowStartupLocation.Manual;
            Loaded += AdjustWindowPosition;
            Activated += ActivationNotify;
            Deactivated += ActivationNotify;
        }

        private void ActivationNotify(object sender, EventArgs e)
        {
            if (sender is Window window)
                SetIsNotificationActive(window, window.IsActive);
        }

        private void AdjustWindowPosition(object sender, RoutedEventArgs e)
        {
            // ActualWidth is only known after layout, which is why this runs on Loaded. For
            // example, a 400-wide window on a 1920-wide primary screen gets Left = (1920 - 400) /
            // 2 = 760.
            Left = (SystemParameters.PrimaryScreenWidth - ActualWidth) / 2.0;
            Top = 0.0;
        }

        private void WindowDragMove(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        public static bool GetIsNotificationActive(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsNotificationActiveProperty);
        }

        public static void SetIsNotificationActive(DependencyObject obj, bool value)
        {
            obj.SetValue(IsNotificationActiveProperty, value);
        }
    }
}
