/*
 * Code-behind for this WPF user control; it only loads its XAML.
 */
namespace NorveVia.Setup.UI.Shell.Pages.View
{
    using System.Windows.Controls;

    public partial class RestartPage : UserControl
    {
        public RestartPage()
        {
            InitializeComponent();
        }
    }
}
