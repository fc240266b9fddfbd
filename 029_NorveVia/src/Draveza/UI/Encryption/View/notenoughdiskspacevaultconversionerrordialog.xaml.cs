/*
 * Window code-behind with no logic beyond loading the XAML-defined content in its constructor.
 */
using System.Windows;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class NotEnoughDiskSpaceVaultConversionErrorDialog : Window
    {
        public NotEnoughDiskSpaceVaultConversionErrorDialog()
        {
            InitializeComponent();
        }
    }
}
