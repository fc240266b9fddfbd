/*
 * Code-behind for the welcome page; construction only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Setup.UI.Shell.Pages.View
{
    public partial class WelcomePage : UserControl
    {
        public WelcomePage()
        {
            InitializeComponent();
        }
    }
}
