/*
 * Code-behind for a non-sealed ConfirmationSettingsControl page whose constructor only loads the
 * layout defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.BadUsb
{
    public partial class BadUsbSettingsPage : ConfirmationSettingsControl
    {
        public BadUsbSettingsPage()
        {
            InitializeComponent();
        }
    }
}
