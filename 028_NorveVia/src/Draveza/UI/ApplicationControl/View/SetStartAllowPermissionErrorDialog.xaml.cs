/*
 * Window whose code-behind only loads its XAML markup and adds no behaviour.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ApplicationControl.View
{
    public partial class SetStartAllowPermissionErrorDialog : Window
    {
        public SetStartAllowPermissionErrorDialog()
        {
            InitializeComponent();
        }
    }
}
