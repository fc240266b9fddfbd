/*
 * Hosts a collection of NotificationItem and collapses itself whenever that collection is null or
 * empty. When the Notifications property is replaced, the change callback moves the
 * CollectionChanged subscription from the old collection to the new one. Visibility therefore
 * tracks both a swap of the whole collection and items being added or removed.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Chat.ViewModel.Notifications;

namespace NorveVia.Kis.UI.Chat.Controls.Notification
{
    public class NotificationPanel : Control
    {
        public static readonly DependencyProperty NotificationsProperty;

        static NotificationPanel()
        {
            // The registered name must match the CLR wrapper property for bindings to resolve.
            NotificationsProperty = DependencyProperty.Register("Notifications",
                typeof(ObservableCollection<NotificationItem>), typeof(NotificationPanel),
                new PropertyMetadata(OnNotificationsChanged));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(NotificationPanel),
                new FrameworkPropertyMetadata(typeof(NotificationPanel)));
        }

        public ObservableCollection<NotificationItem> Notifications
        {
            get => (ObservableCollection<NotificationItem>)GetValue(NotificationsProperty);
            set => SetValue(NotificationsProperty, value);
        }

        private static void OnNotificationsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = (NotificationPanel)d;
            var oldCollection = (ObservableCollection<NotificationItem>)e.OldValue;
            var newCollection = (ObservableCollection<NotificationItem>)e.NewValue;

            if (oldCollection != null)
            {
                // Detaching stops the old collection from updating this panel after it has been
                // replaced.
                oldCollection.CollectionChanged -= panel.OnNotificationsCollectionChanged;
            }

            if (newCollection != null)
            {
                newCollection.CollectionChanged += panel.OnNotificationsCollectionChanged;
            }

            // Recomputed immediately, since a swap alone raises no CollectionChanged.
            panel.UpdatePanelVisibility();
        }

        private void OnNotificationsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdatePanelVisibility();
        }

        private void UpdatePanelVisibility()
        {
            // A null collection yields a null Count, and null > 0 is false. So null gives
            // Collapsed, 0 gives Collapsed, and 3 gives Visible.
            Visibility = Notifications?.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }
    }
} 
