/*
 * Code-behind for a WPF user control; its constructor just builds the XAML-declared content via
 * InitializeComponent.
 */
namespace NorveVia.Pure.RestoreTool.View.RestoreProgress
{
    /// <summary>
    /// Interaction logic for RestoreProgressView.xaml
    /// </summary>
    public partial class RestoreProgressView : System.Windows.Controls.UserControl
    {
        public RestoreProgressView()
        {
            this.InitializeComponent();
        }
    }
}
