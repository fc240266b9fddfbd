/*
 * Code-behind for a WizardPage with one handler that redirects wheel input from a TreeListBox: it
 * marks the preview event handled, skipping the list's own wheel handling, and raises a fresh
 * MouseWheel event on the list's Parent instead.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    public partial class PrinterDeviceTypeParametersPage : WizardPage
    {
        public PrinterDeviceTypeParametersPage()
        {
            InitializeComponent();
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!(sender is TreeListBox) || e.Handled)
            {
                return;
            }

            e.Handled = true;

            // Copies device, timestamp and Delta, so the parent sees the same Delta as the
            // original input, e.g. 120 for one wheel notch.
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
