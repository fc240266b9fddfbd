/*
 * Window code-behind; its constructor only loads the XAML-defined visual tree.
 */
using System.Windows;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class LegacyVaultConversionDialog : Window
    {
        public LegacyVaultConversionDialog()
        {
            InitializeComponent();
        }

    }
}
