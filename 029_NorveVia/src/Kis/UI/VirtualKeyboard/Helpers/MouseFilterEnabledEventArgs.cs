/*
 * Routed event arguments that carry one on/off flag, which is fixed at construction and read-only
 * to handlers.
 */
namespace NorveVia.Kis.UI.VirtualKeyboard.Helpers
{
    using System.Windows;

    public class MouseFilterEnabledEventArgs : RoutedEventArgs
    {
        public MouseFilterEnabledEventArgs(RoutedEvent routedEvent, bool enabled) : base(routedEvent)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; private set; }
    }
}
