/*
 * Code-behind for a user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Setup.UI.Shell.Pages.View
{
    public partial class TfuWelcomePage : UserControl
    {
        public TfuWelcomePage()
        {
            InitializeComponent();
        }
    }
}
