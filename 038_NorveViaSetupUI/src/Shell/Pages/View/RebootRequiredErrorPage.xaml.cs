/*
 * Code-behind for this WPF page control; construction only loads its XAML-defined visual tree.
 */
namespace NorveVia.Setup.UI.Shell.Pages.View
{
    using System.Windows.Controls;

    public partial class RebootRequiredErrorPage : UserControl
    {
        public RebootRequiredErrorPage()
        {
            InitializeComponent();
        }
    }
}
