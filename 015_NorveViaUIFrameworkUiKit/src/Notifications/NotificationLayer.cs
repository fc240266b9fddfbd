using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Framework.UiKit.Notifications
{
    /// <summary>
    /// A panel whose content notifications are shown over: when it carries a layer's name
    /// (<see cref="Internals.NotificationLayer.NameProperty"/>) it hosts that layer, and
    /// <see cref="IsModalState"/> tells whether a modal notification is open on it. Content that
    /// draws above WPF (a native window) hides itself while the state is set.
    /// </summary>
    public class NotificationLayer : Grid
    {
        private static readonly DependencyPropertyKey IsModalStatePropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(IsModalState), typeof(bool), typeof(NotificationLayer), new PropertyMetadata(false, OnIsModalStateChanged));

        public static readonly DependencyProperty IsModalStateProperty = IsModalStatePropertyKey.DependencyProperty;

        public static readonly RoutedEvent IsModalStateChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(IsModalStateChanged), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(NotificationLayer));

        public bool IsModalState
        {
            get => (bool)GetValue(IsModalStateProperty);
            internal set => SetValue(IsModalStatePropertyKey, value);
        }

        public event RoutedEventHandler IsModalStateChanged
        {
            add => AddHandler(IsModalStateChangedEvent, value);
            remove => RemoveHandler(IsModalStateChangedEvent, value);
        }

        private static void OnIsModalStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            => ((NotificationLayer)d).RaiseEvent(new RoutedEventArgs(IsModalStateChangedEvent));
    }
}
