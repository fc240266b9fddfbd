/*
 * Code-behind for the patch updates view; it passes mouse-wheel scrolling from the inner tree list
 * to that list's parent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;

namespace NorveVia.Kes.UI.PatchUpdates.View
{
    public partial class PatchUpdatesView : UserControl
    {
        public PatchUpdatesView()
        {
            InitializeComponent();
        }
        
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (sender is not TreeListBox || e.Handled)
            {
                return;
            }

            // Marking the preview event handled keeps the list from scrolling itself. The copy
            // raised on the parent as a bubbling MouseWheel event lets the outer elements scroll
            // instead.
            e.Handled = true;
            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = MouseWheelEvent,
                Source = sender
            };
            var parent = (UIElement)((Control)sender).Parent;
            parent.RaiseEvent(eventArg);
        }
    }
}
