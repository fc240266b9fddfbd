/*
 * Code-behind for a tile control; its constructor only builds the XAML-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.View.Tiles
{
    /// <summary>
    /// Interaction logic for PrivacyCleanerTile.xaml
    /// </summary>
    public partial class PrivacyCleanerTile : UserControl
    {
        public PrivacyCleanerTile()
        {
            InitializeComponent();
        }
    }
}
