/*
 * Code-behind for a tile control, with a constructor that only loads the markup content.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.View.Tiles
{
    /// <summary>
    /// Interaction logic for StalkerProtectionTile.xaml
    /// </summary>
    public partial class StalkerProtectionTile : UserControl
    {
        public StalkerProtectionTile()
        {
            InitializeComponent();
        }
    }
}
