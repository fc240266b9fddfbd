/*
 * Code-behind for this WPF page control; the constructor only loads the markup-defined layout.
 */
namespace NorveVia.Setup.UI.Shell.Pages.View
{
    using System.Windows.Controls;

    public partial class SearchingForNewVersionPage : UserControl
    {
        public SearchingForNewVersionPage()
        {
            InitializeComponent();
        }
    }
}
