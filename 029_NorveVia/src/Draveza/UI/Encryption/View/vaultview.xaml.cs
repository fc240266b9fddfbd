/*
 * User control code-behind that only loads its XAML markup.
 */
using System.Windows.Controls;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class VaultView : UserControl
    {
        public VaultView()
        {
            InitializeComponent();
        }
    }
}
