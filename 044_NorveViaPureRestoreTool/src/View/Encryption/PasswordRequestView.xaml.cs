/*
 * Code-behind for a WPF user control; the constructor only loads its XAML via InitializeComponent.
 */
namespace NorveVia.Pure.RestoreTool.View.Encryption
{
    /// <summary>
    /// Interaction logic for PasswordRequestView.xaml
    /// </summary>
    public partial class PasswordRequestView : System.Windows.Controls.UserControl
    {
        public PasswordRequestView()
        {
            this.InitializeComponent();
        }
    }
}
