using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.View.Tiles
{
    /// <summary>
    /// Interaction logic for VpnTile.xaml
    /// </summary>
    public partial class VpnTile : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; this tile has no logic.
        /// </summary>
        public VpnTile()
        {
            InitializeComponent();
        }
    }
}
