/*
 * Code-behind for a WizardPage whose preview wheel handler takes wheel input away from a
 * TreeListBox sender and re-raises it as a MouseWheel event on the sender's Parent, so elements
 * above the list receive it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    public partial class ScheduleListPage : WizardPage
    {
        public ScheduleListPage()
        {
            InitializeComponent();
        }

        private void ScheduleList_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!(sender is TreeListBox) || e.Handled)
            {
                return;
            }

            // Set before forwarding so the list's own MouseWheel handling is skipped for this
            // input.
            e.Handled = true;

            var forwardedArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = UIElement.MouseWheelEvent,
                Source = sender
            };

            var parentElement = (UIElement)((Control)sender).Parent;
            parentElement.RaiseEvent(forwardedArgs);
        }
    }
}
