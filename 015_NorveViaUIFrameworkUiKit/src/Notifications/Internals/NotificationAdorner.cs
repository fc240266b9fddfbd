using System;
using System.Windows;
using System.Windows.Documents;

namespace NorveVia.UI.Framework.UiKit.Notifications.Internals
{
    /// <summary>
    /// Shows a layer's notifications in or over an element; a subclass says how a notification
    /// joins and leaves the element. The adorner disposes of its layer's resources with itself.
    /// </summary>
    internal abstract class NotificationAdorner<TElement> : Adorner, INotificationHost
        where TElement : FrameworkElement
    {
        protected NotificationAdorner(TElement element, NotificationLayer notificationLayer) : base(element)
        {
            Element = element;
            Layer = notificationLayer;
        }

        protected TElement Element { get; }

        protected NotificationLayer Layer { get; }

        public void AddNotification(NotificationView view) => AddNotification(Element, view);

        public void RemoveNotification(NotificationView view) => RemoveNotification(Element, view);

        public virtual void Dispose()
        {
        }

        protected abstract void AddNotification(TElement element, NotificationView view);

        protected abstract void RemoveNotification(TElement element, NotificationView view);
    }
}
