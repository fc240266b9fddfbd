namespace NorveVia.Pure.RestoreTool.View.Encryption
{
    /// <summary>
    /// Interaction logic for VaultView.xaml.
    /// </summary>
    public partial class VaultView : System.Windows.Controls.UserControl
    {
        public VaultView()
        {
            this.InitializeComponent();
        }
    }
}
