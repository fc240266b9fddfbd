/*
 * Smooths changes in its own rendered height: after loading, each size change to a new height
 * plays a 400 ms animation from the previous height to the new one. _stopHeight holds the last
 * animation target, so a change landing on that height does not start another animation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using NorveVia.UI.Framework.Extensions.Doubles;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Chat.Controls.Notification
{
    public class NotificationPresenter : ContentControl
    {
        private double _stopHeight;
        
        static NotificationPresenter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NotificationPresenter),
                new FrameworkPropertyMetadata(typeof(NotificationPresenter)));
        }

        public NotificationPresenter()
        {
            Loaded += NotificationPresenter_Loaded;
        }
        
        private void NotificationPresenter_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribing only after Loaded keeps the initial layout from being animated.
            SizeChanged += NotificationPresenter_SizeChanged;
        }

        private void NotificationPresenter_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Both heights are compared approximately to ignore tiny rounding changes.
            if (!e.NewSize.Height.NearlyEqual(e.PreviousSize.Height) &&
                !e.NewSize.Height.NearlyEqual(_stopHeight))
            {
                _stopHeight = e.NewSize.Height;

                var animation = new DoubleAnimation
                {
                    Duration = TimeSpan.FromMilliseconds(400),
                    FillBehavior = FillBehavior.Stop,
                    From = e.PreviousSize.Height,
                    To = _stopHeight
                };

                // The animation is frozen before it is captured by the queued UI callback.
                animation.Freeze();
                // The animation is queued on the UI thread rather than started inside the
                // SizeChanged handler itself.
                Executers.InUiAsync(() => BeginAnimation(HeightProperty, animation));
            }
        }
    }
}
