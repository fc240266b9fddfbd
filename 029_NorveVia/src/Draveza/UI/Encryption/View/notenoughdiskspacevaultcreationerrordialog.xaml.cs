/*
 * Code-behind for a window whose constructor only loads its XAML markup.
 */
using System.Windows;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class NotEnoughDiskSpaceVaultCreationErrorDialog : Window
    {
        public NotEnoughDiskSpaceVaultCreationErrorDialog()
        {
            InitializeComponent();
        }
    }
}
