/*
 * Code-behind for a user control that only loads XAML.
 */
using System.Windows.Controls;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class VaultList : UserControl
    {
        public VaultList()
        {
            InitializeComponent();
        }
    }
}
