using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.View.Tiles
{
    /// <summary>
    /// Interaction logic for SafeMoneyTile.xaml
    /// </summary>
    public partial class SafeMoneyTile : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; this tile has no logic.
        /// </summary>
        public SafeMoneyTile()
        {
            InitializeComponent();
        }
    }
}
