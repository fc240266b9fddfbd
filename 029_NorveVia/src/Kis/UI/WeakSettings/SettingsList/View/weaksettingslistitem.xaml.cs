/*
 * Code-behind for a list item user control that only loads its markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.View
{
    public partial class WeakSettingsListItem : UserControl
    {
        public WeakSettingsListItem()
        {
            InitializeComponent();
        }
    }
}
