/*
 * Code-behind for a WPF user control; the constructor does nothing beyond calling
 * InitializeComponent to load its XAML.
 */
namespace NorveVia.Pure.RestoreTool.View.SelectDestinationPath
{
    /// <summary>
    /// Interaction logic for SelectDestinationPathBody.xaml
    /// </summary>
    public partial class SelectDestinationPathBody : System.Windows.Controls.UserControl
    {
        public SelectDestinationPathBody()
        {
            this.InitializeComponent();
        }
    }
}
