/*
 * Code-behind for a WPF user control; the constructor only calls InitializeComponent to build its
 * XAML content.
 */
namespace NorveVia.Pure.RestoreTool.View.RestoreProgress
{
    /// <summary>
    /// Interaction logic for RestoreProgressInfo.xaml
    /// </summary>
    public partial class RestoreProgressInfo : System.Windows.Controls.UserControl
    {
        public RestoreProgressInfo()
        {
            this.InitializeComponent();
        }
    }
}
