/*
 * Code-behind for a window that only builds its XAML-declared layout.
 */
using System.Windows;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class RemoveInvalidVaultRequestDialog : Window
    {
        public RemoveInvalidVaultRequestDialog()
        {
            InitializeComponent();
        }
    }
}
