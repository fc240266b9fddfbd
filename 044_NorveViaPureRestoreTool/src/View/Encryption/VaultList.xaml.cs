namespace NorveVia.Pure.RestoreTool.View.Encryption
{
    /// <summary>
    /// Interaction logic for VaultList.xaml
    /// </summary>
    public partial class VaultList : System.Windows.Controls.UserControl
    {
        public VaultList()
        {
            this.InitializeComponent();
        }
    }
}
