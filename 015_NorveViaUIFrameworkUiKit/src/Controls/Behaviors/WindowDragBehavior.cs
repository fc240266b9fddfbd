using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors
{
    /// <summary>
    /// Moves the element's window while the left button drags the element.
    /// </summary>
    public sealed class WindowDragBehavior : Behavior<UIElement>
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
            if (e.ClickCount == 1 && e.ButtonState == MouseButtonState.Pressed)
            {
                Window.GetWindow(AssociatedObject)?.DragMove();
            }
        }
    }
}
