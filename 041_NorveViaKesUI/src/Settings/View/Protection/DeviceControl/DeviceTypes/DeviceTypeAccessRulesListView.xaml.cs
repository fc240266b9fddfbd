/*
 * Code-behind for a XAML view. It loads its markup and handles the preview mouse wheel event from
 * an inner TreeListBox. The handler claims the event and raises a new MouseWheel event on the
 * list's parent element, so the wheel reaches the enclosing container.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    using System.Windows;
    using System.Windows.Input;
    using NorveVia.UI.Core.Visuals.Controls.TreeListBox;

    /// <summary>
    /// Interaction logic for DeviceTypeAccessRulesListView.xaml
    /// </summary>
    public partial class DeviceTypeAccessRulesListView
    {
        public DeviceTypeAccessRulesListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// workaround to forward the mouse wheel event to the parent ScrollViewer
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (sender is TreeListBox sv && !e.Handled)
            {
                // Marking the preview pass handled stops the TreeListBox from acting on the wheel
                // itself.
                e.Handled = true;
                var propagatedArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                {
                    RoutedEvent = UIElement.MouseWheelEvent,
                    Source = sender,
                };

                // The cast throws if the list's Parent is not a UIElement.
                UIElement content = (UIElement) sv.Parent;
                content.RaiseEvent(propagatedArgs);
            }
        }
    }
}
