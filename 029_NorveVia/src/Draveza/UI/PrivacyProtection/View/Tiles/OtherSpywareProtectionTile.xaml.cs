/*
 * Code-behind for a tile control whose constructor only loads its XAML-defined content, adding no
 * logic of its own.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.View.Tiles
{
    /// <summary>
    /// Interaction logic for OtherSpywareProtectionTile.xaml
    /// </summary>
    public partial class OtherSpywareProtectionTile : UserControl
    {
        public OtherSpywareProtectionTile()
        {
            InitializeComponent();
        }
    }
}
