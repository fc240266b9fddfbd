/*
 * Window code-behind that only initializes its XAML-defined content.
 */
using System.Windows;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class VaultOperationErrorDialog : Window
    {
        public VaultOperationErrorDialog()
        {
            InitializeComponent();
        }
    }
}
