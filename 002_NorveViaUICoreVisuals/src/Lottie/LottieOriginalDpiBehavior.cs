/*
 * Pushes a window's original DPI scale to a Lottie animation view once, on its first Loaded. It
 * finds the host window and that window's screen monitoring service. Once the service is
 * initialized, it hands the origin X and Y scale to the view.
 */
using NorveVia.Lottie;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using NorveVia.UI.Framework.UiKit.Windows;
using System.Windows;

namespace NorveVia.UI.Core.Visuals.Lottie
{
    public sealed class LottieOriginalDpiBehavior 
        : Behavior<LottieAnimationView, LottieOriginalDpiBehavior>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.NotNull(nameof(AssociatedObject)).Loaded += OnLoaded;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.NotNull(nameof(AssociatedObject)).Loaded -= OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            var fe = (FrameworkElement)sender;
            // Unsubscribes right away, so later Loaded events do nothing. A view that has no
            // window or service at this point therefore never gets a scale.
            fe.Loaded -= OnLoaded;

            var window = Window.GetWindow(fe);
            if (window == null)
                return;

            var windowDpiMonitoringService = WindowScreenMonitoringService.GetInstance(window);
            if (windowDpiMonitoringService == null)
                return;

            windowDpiMonitoringService.WhenInitialized(() =>
            {
                Guard.IsNotNull(windowDpiMonitoringService.OriginDpi);
                AssociatedObject?.OnDpiChanged(windowDpiMonitoringService.OriginDpi.ScaleX, windowDpiMonitoringService.OriginDpi.ScaleY);
            });
        }
    }
}
