/*
 * Code-behind for a WPF user control whose only logic is loading its XAML in the constructor.
 */
namespace NorveVia.Pure.RestoreTool.View.RestoreProgress
{
    /// <summary>
    /// Interaction logic for RestoreProgressTitle.xaml
    /// </summary>
    public partial class RestoreProgressTitle : System.Windows.Controls.UserControl
    {
        public RestoreProgressTitle()
        {
            this.InitializeComponent();
        }
    }
}
