/*
 * Code-behind for a WPF user control whose constructor only loads its XAML through
 * InitializeComponent.
 */
namespace NorveVia.Pure.RestoreTool.View.RestoreProgress
{
    /// <summary>
    /// Interaction logic for RestoreProgressBar.xaml
    /// </summary>
    public partial class RestoreProgressBar : System.Windows.Controls.UserControl
    {
        public RestoreProgressBar()
        {
            this.InitializeComponent();
        }
    }
}
