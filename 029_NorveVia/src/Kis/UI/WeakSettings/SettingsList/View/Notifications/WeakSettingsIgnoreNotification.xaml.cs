/*
 * Code-behind for a notification user control that just calls InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.View.Notifications
{
    public partial class WeakSettingsIgnoreNotification : UserControl
    {
        public WeakSettingsIgnoreNotification()
        {
            InitializeComponent();
        }
    }
}
