using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors
{
    /// <summary>
    /// A double click on the element maximizes its window, or restores it when maximized; a window
    /// that may not be resized is left as it is.
    /// </summary>
    public sealed class WindowMaximizeOnDoubleClickBehavior : Behavior<UIElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.MouseLeftButtonDown += OnMouseLeftButtonDown;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.MouseLeftButtonDown -= OnMouseLeftButtonDown;
            base.OnDetaching();
        }

        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var window = Window.GetWindow(AssociatedObject);
            if (e.ClickCount != 2 || window == null || window.ResizeMode is ResizeMode.NoResize or ResizeMode.CanMinimize)
            {
                return;
            }

            window.WindowState = window.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
            e.Handled = true;
        }
    }
}
