/*
 * Code-behind for a window that only loads its XAML-declared layout.
 */
using System.Windows;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class EncryptionNotSupportedDialog : Window
    {
        public EncryptionNotSupportedDialog()
        {
            InitializeComponent();
        }

    }
}
