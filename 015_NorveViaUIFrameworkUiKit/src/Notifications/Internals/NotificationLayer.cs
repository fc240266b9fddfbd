using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace NorveVia.UI.Framework.UiKit.Notifications.Internals
{
    /// <summary>
    /// A named place where notifications are shown: the nearest element up the tree whose
    /// <see cref="NameProperty"/> is the layer's name, or the window's content for the root layer.
    /// The open notifications are kept in order, the last one on top.
    /// </summary>
    public sealed class NotificationLayer : IDisposable
    {
        public const string RootLayerName = "RootLayer";

        public static readonly DependencyProperty NameProperty = DependencyProperty.RegisterAttached(
            "Name", typeof(string), typeof(NotificationLayer), new PropertyMetadata(null));

        public static string GetName(DependencyObject element) => (string)element.GetValue(NameProperty);

        public static void SetName(DependencyObject element, string value) => element.SetValue(NameProperty, value);

        private static readonly ConditionalWeakTable<FrameworkElement, NotificationLayer> Layers = new ConditionalWeakTable<FrameworkElement, NotificationLayer>();

        private readonly List<NotificationView> _views = new List<NotificationView>();
        private readonly Func<NotificationLayer, INotificationHost> _createHost;
        private INotificationHost _host;

        internal NotificationLayer(FrameworkElement element, Func<NotificationLayer, INotificationHost> createHost)
        {
            Element = element;
            _createHost = createHost;
        }

        public FrameworkElement Element { get; }

        public IReadOnlyList<NotificationView> Views => _views;

        /// <summary>
        /// The layer named layerName above element.
        /// </summary>
        public static NotificationLayer Find(FrameworkElement element, string layerName)
        {
            var name = string.IsNullOrEmpty(layerName) ? RootLayerName : layerName;
            var host = FindHostElement(element, name)
                ?? throw new InvalidOperationException($"No notification layer '{name}' above {element.GetType().Name}");
            return Layers.GetValue(host, e => new NotificationLayer(e, layer => new GridNotificationAdorner(layer.Element, layer)));
        }

        internal void Add(NotificationView view)
        {
            _views.Remove(view);
            _views.Add(view);
            (_host ??= _createHost(this)).AddNotification(view);
            UpdateModalState();
        }

        internal void Remove(NotificationView view)
        {
            if (_views.Remove(view))
            {
                _host?.RemoveNotification(view);
                UpdateModalState();
            }

            if (_views.Count == 0)
            {
                Dispose();
            }
        }

        /// <summary>
        /// A visual layer that hosts this one shows whether a modal notification is open on it.
        /// </summary>
        private void UpdateModalState()
        {
            if (Element is Notifications.NotificationLayer visualLayer)
            {
                visualLayer.IsModalState = _views.Any(v => v.DisplaySettings.IsModal);
            }
        }

        public void Dispose()
        {
            _host?.Dispose();
            _host = null;
        }

        private static FrameworkElement FindHostElement(FrameworkElement element, string name)
        {
            DependencyObject current = element;
            FrameworkElement root = element;
            while (current != null)
            {
                if (current is FrameworkElement frameworkElement)
                {
                    if (GetName(frameworkElement) == name)
                    {
                        return frameworkElement;
                    }

                    root = frameworkElement;
                }

                current = current is Visual ? VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current);
            }

            if (name != RootLayerName)
            {
                return null;
            }

            return root is Window window ? window.Content as FrameworkElement ?? window : root;
        }
    }

    /// <summary>
    /// Where a layer puts its notifications.
    /// </summary>
    internal interface INotificationHost : IDisposable
    {
        void AddNotification(NotificationView view);

        void RemoveNotification(NotificationView view);
    }
}
