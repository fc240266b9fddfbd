/*
 * Code-behind for a WPF window; its constructor only loads the window's XAML through
 * InitializeComponent.
 */
namespace NorveVia.Pure.RestoreTool.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AskStoragePasswordDialog.xaml
    /// </summary>
    public partial class AskStoragePasswordDialog : System.Windows.Window
    {
        public AskStoragePasswordDialog()
        {
            this.InitializeComponent();
        }
    }
}
