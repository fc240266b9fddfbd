/*
 * Code-behind for an update settings page built on ConfirmationSettingsControl. It only loads the
 * XAML-defined content.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Additional.Update
{
    public partial class KisUpdateSettingsPage : ConfirmationSettingsControl
    {
        public KisUpdateSettingsPage()
        {
            InitializeComponent();
        }
    }
}
