/*
 * Code-behind for a wizard page that loads its XAML and passes mouse wheel input from an inner
 * TreeListBox to the list's parent element. The handler runs on the preview pass, claims the
 * event, and raises it again as a bubbling MouseWheel event on the parent, so the wheel scrolls
 * the outer container.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    /// <summary>
    /// Interaction logic for DeviceTypesPage.xaml
    /// </summary>
    public partial class DeviceTypesPage: WizardPage
    {
        public DeviceTypesPage()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// workaround to forward the mouse wheel event to the parent ScrollViewer
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Events that are already handled, or that come from a sender that is not a
            // TreeListBox, are left untouched.
            if (sender is TreeListBox sv && !e.Handled)
            {
                e.Handled = true;
                var propagatedArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                {
                    RoutedEvent = UIElement.MouseWheelEvent,
                    Source = sender,
                };

                // The parent must be a UIElement, or this cast throws.
                UIElement content = (UIElement) sv.Parent;
                content.RaiseEvent(propagatedArgs);
            }
        }
    }
}
