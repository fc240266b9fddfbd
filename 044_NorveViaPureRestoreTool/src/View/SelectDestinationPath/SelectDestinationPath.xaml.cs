/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
namespace NorveVia.Pure.RestoreTool.View.SelectDestinationPath
{
    /// <summary>
    /// Interaction logic for SelectDestinationPath.xaml
    /// </summary>
    public partial class SelectDestinationPath : System.Windows.Controls.UserControl
    {
        public SelectDestinationPath()
        {
            InitializeComponent();
        }
    }
}
