/*
 * Code-behind for a user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.View.ListStates
{
    public partial class ListEmpty : UserControl
    {
        public ListEmpty()
        {
            InitializeComponent();
        }
    }
}
