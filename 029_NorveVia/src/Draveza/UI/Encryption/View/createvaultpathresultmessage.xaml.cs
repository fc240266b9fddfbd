/*
 * Window code-behind whose constructor only builds the XAML-defined content.
 */
using System.Windows;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class CreateVaultPathResultMessage : Window
    {
        public CreateVaultPathResultMessage()
        {
            InitializeComponent();
        }
    }
}
