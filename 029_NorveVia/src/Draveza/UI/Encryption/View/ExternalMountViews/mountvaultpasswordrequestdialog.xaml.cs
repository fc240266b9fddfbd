/*
 * Code-behind for a window that only loads its XAML-defined content.
 */
using System.Windows;


namespace NorveVia.Kis.UI.Encryption.View.ExternalMountViews
{
    public partial class MountVaultPasswordRequestDialog : Window
    {
        public MountVaultPasswordRequestDialog()
        {
            InitializeComponent();
        }
    }
}
