/*
 * A notification window that centres itself at the top of the primary screen once loaded and
 * mirrors its own focus state into an attached bool property. Activated and Deactivated share one
 * handler, so the property always follows window.IsActive.
 */
using System.Windows;
using System.Windows.Input;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.View
{
    public partial class AudioVideoDeviceNotification : Window
    {
        /// <summary>
        /// Registered as attached and defaulting to false, so it reads false until the window is
        /// first activated or deactivated.
        /// </summary>
        public static readonly DependencyProperty IsNotificationActiveProperty = DependencyProperty.RegisterAttached("IsNotificationActive", typeof(bool), typeof(AudioVideoDeviceNotification), new PropertyMetadata(false));

        public AudioVideoDeviceNotification()
        {
            InitializeComponent();
            // Manual placement lets the Left and Top values set in the Loaded handler take effect.
            base.WindowStartupLocation = WindowStartupLocation.Manual;
            base.Loaded += AdjustWindowPosition;
            base.Activated += ActivationNotify;
            base.Deactivated += ActivationNotify;
        }

        private void ActivationNotify(object sender, System.EventArgs e)
        {
            if (sender is Window window)
            {
                SetIsNotificationActive(window, window.IsActive);
            }
        }

        private void AdjustWindowPosition(object sender, RoutedEventArgs e)
        {
            // ActualWidth is known only after layout, which is why this runs on Loaded. For
            // example, a 1920-wide screen and a 400-wide window give Left = 760.
            base.Left = (System.Windows.SystemParameters.PrimaryScreenWidth - base.ActualWidth) / 2.0;
            base.Top = 0.0;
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
