/*
 * Code-behind for a UserControl whose constructor only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    public partial class SchedulesMainPage : UserControl
    {
        public SchedulesMainPage()
        {
            InitializeComponent();
        }
    }
}
