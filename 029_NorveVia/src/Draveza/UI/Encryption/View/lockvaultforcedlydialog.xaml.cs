/*
 * Code-behind for a window that only initializes its XAML content.
 */
using System.Windows;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class LockVaultForcedlyDialog : Window
    {
        public LockVaultForcedlyDialog()
        {
            InitializeComponent();
        }
    }
}
