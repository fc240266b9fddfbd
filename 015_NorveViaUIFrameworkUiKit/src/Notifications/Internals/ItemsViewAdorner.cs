/*
 * Adorner for ItemsView panels that shows a notification by adding its view to the panel's Items
 * collection and hides it by removing the view, leaving the rest of the notification handling to
 * NotificationAdorner.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.UI.Framework.UiKit.Notifications.Internals
{
    [SuppressMessage("Usage", "CA1001", Justification = "NotificationAdorner will dispose of it")]
    internal sealed class ItemsViewAdorner : NotificationAdorner<ItemsView>
    {
        public ItemsViewAdorner(ItemsView panel, NotificationLayer notificationLayer) : base(panel, notificationLayer) { }

        protected override void AddNotification(ItemsView element, NotificationView view) => element.Items.Add(view);

        protected override void RemoveNotification(ItemsView element, NotificationView view) => element.Items.Remove(view);
    }
}
