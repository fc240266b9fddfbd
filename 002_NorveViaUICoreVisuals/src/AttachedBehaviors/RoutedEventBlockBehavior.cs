/*
 * Attaching a RoutedEvent to an element makes that element mark the event handled each time it
 * passes through. Handlers further along the route that were registered without handledEventsToo
 * then do not run.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
    public static class RoutedEventBlockBehavior
    {
        public static readonly DependencyProperty EventProperty = DependencyProperty.RegisterAttached(
            "Event",
            typeof(RoutedEvent),
            typeof(RoutedEventBlockBehavior),
            new PropertyMetadata(OnEventChanged));

        public static RoutedEvent GetEvent(DependencyObject o)
        {
            return (RoutedEvent)o.GetValue(EventProperty);
        }

        public static void SetEvent(DependencyObject o, RoutedEvent value)
        {
            o.SetValue(EventProperty, value);
        }

        /// <summary>
        /// Runs only when the effective value actually changes. The cast throws
        /// InvalidCastException on a DependencyObject that is not a UIElement. Handlers are only
        /// ever added, so setting null or another event later leaves any earlier handler attached.
        /// </summary>
        private static void OnEventChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RoutedEvent newValue = (RoutedEvent)e.NewValue;

            if (newValue != null)
                ((UIElement)d).AddHandler(newValue, new RoutedEventHandler(Handler));
        }

        /// <summary>
        /// Because it is added without handledEventsToo, this runs only while the event is still
        /// unhandled.
        /// </summary>
        private static void Handler(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
        }
    }
}
