/*
 * Code-behind for a tile control; the constructor just loads the XAML content and adds no
 * behaviour.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.View.Tiles
{
    /// <summary>
    /// Interaction logic for PasswordManagerTile.xaml
    /// </summary>
    public partial class PasswordManagerTile : UserControl
    {
        public PasswordManagerTile()
        {
            InitializeComponent();
        }
    }
}
