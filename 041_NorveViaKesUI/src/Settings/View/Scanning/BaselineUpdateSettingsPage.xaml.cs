/*
 * Code-behind for a ConfirmationSettingsControl page; its constructor only loads the XAML content
 * through InitializeComponent and adds no logic.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Scanning
{
    /// <summary>
    /// Логика взаимодействия для BaselineUpdateSettingsPage.xaml
    /// </summary>
    public partial class BaselineUpdateSettingsPage : ConfirmationSettingsControl
    {
        public BaselineUpdateSettingsPage()
        {
            InitializeComponent();
        }
    }
}
