using System;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Notifications.Internals;

namespace NorveVia.UI.Framework.UiKit.Notifications
{
    /// <summary>
    /// A notification shown over the layer of the element it belongs to: on <see cref="Show"/> it
    /// joins the layer that its display settings name, on <see cref="Close"/> it leaves it.
    /// </summary>
    public class NotificationView : ContentControl
    {
        static NotificationView()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NotificationView), new FrameworkPropertyMetadata(typeof(NotificationView)));
        }

        public NotificationView(FrameworkElement associatedObject, object content, NotificationDisplaySettings displaySettings)
        {
            AssociatedObject = Guard.EnsureArgumentIsNotNull(associatedObject, null, nameof(associatedObject));
            DisplaySettings = displaySettings ?? new NotificationDisplaySettings();
            Content = content;
        }

        public event EventHandler Opened;

        public event EventHandler Closed;

        /// <summary>
        /// The element the notification belongs to; its logical parent for lookups up the tree.
        /// </summary>
        public FrameworkElement AssociatedObject { get; }

        public NotificationDisplaySettings DisplaySettings { get; }

        public bool IsOpen => _layer != null;

        public void Show()
        {
            Guard.AssertIsUiThread();
            if (IsOpen)
            {
                return;
            }

            _layer = Internals.NotificationLayer.Find(AssociatedObject, DisplaySettings.LayerName);
            _layer.Add(this);
            Opened?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Closing a notification that is not open does nothing.
        /// </summary>
        public void Close()
        {
            Guard.AssertIsUiThread();
            if (!IsOpen)
            {
                return;
            }

            _layer.Remove(this);
            _layer = null;
            Closed?.Invoke(this, EventArgs.Empty);
        }

        private Internals.NotificationLayer _layer;
    }
}
