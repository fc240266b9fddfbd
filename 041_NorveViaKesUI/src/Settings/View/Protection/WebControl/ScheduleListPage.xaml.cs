/*
 * Code-behind for a ConfirmationSettingsControl page; the constructor only calls
 * InitializeComponent to build the XAML content.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl
{
    /// <summary>
    /// Логика взаимодействия для ScheduleListPage.xaml
    /// </summary>
    public partial class ScheduleListPage : ConfirmationSettingsControl
    {
        public ScheduleListPage()
        {
            InitializeComponent();
        }
    }
}
