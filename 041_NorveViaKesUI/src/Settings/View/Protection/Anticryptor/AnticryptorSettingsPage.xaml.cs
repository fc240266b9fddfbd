/*
 * Code-behind for a settings page built on ConfirmationSettingsControl; its constructor only loads
 * the XAML-defined layout.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Settings.UserControls;


namespace NorveVia.Kes.UI.Settings.View.Protection.Anticryptor
{
    public sealed partial class AnticryptorSettingsPage : ConfirmationSettingsControl
    {
        public AnticryptorSettingsPage()
        {
            InitializeComponent();
        }
    }
}
