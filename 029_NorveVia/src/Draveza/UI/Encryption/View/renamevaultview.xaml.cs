/*
 * User control code-behind whose constructor only loads the XAML content.
 */
using System.Windows.Controls;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class RenameVaultView : UserControl
    {
        public RenameVaultView()
        {
            InitializeComponent();
        }

    }
}
