using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace NorveVia.UI.Framework.UiKit.Notifications.Internals
{
    /// <summary>
    /// Shows the notifications in a grid laid over the element, in the element's adorner layer.
    /// While a modal notification is open, a shade under it takes the input meant for the element.
    /// </summary>
    internal sealed class GridNotificationAdorner : NotificationAdorner<FrameworkElement>
    {
        private readonly Grid _grid = new Grid();
        private readonly Border _shade = new Border { Background = new SolidColorBrush(Color.FromArgb(0x66, 0, 0, 0)), Visibility = Visibility.Collapsed };
        private AdornerLayer _adornerLayer;

        public GridNotificationAdorner(FrameworkElement element, NotificationLayer layer) : base(element, layer)
        {
            _grid.Children.Add(_shade);
            AddVisualChild(_grid);
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => _grid;

        protected override Size MeasureOverride(Size constraint)
        {
            _grid.Measure(AdornedElement.RenderSize);
            return AdornedElement.RenderSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            _grid.Arrange(new Rect(finalSize));
            return finalSize;
        }

        protected override void AddNotification(FrameworkElement element, NotificationView view)
        {
            if (_adornerLayer == null)
            {
                _adornerLayer = AdornerLayer.GetAdornerLayer(element);
                _adornerLayer?.Add(this);
            }

            _grid.Children.Add(view);
            UpdateShade();
        }

        protected override void RemoveNotification(FrameworkElement element, NotificationView view)
        {
            _grid.Children.Remove(view);
            UpdateShade();
        }

        public override void Dispose()
        {
            _adornerLayer?.Remove(this);
            _adornerLayer = null;
        }

        private void UpdateShade()
        {
            var modal = false;
            foreach (var view in Layer.Views)
            {
                modal |= view.DisplaySettings.IsModal;
            }

            _shade.Visibility = modal ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
