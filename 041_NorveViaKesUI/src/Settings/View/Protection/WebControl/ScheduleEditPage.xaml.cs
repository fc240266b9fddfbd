/*
 * Code-behind for a ConfirmationSettingsControl page; its constructor only loads the XAML content,
 * and the class adds no logic.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl
{
    /// <summary>
    /// Логика взаимодействия для ScheduleEditPage.xaml
    /// </summary>
    public partial class ScheduleEditPage : ConfirmationSettingsControl
    {
        public ScheduleEditPage()
        {
            InitializeComponent();
        }
    }
}
