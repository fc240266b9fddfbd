using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.View.Tiles
{
    /// <summary>
    /// Interaction logic for WhoCallsTile.xaml
    /// </summary>
    public partial class WhoCallsTile : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; this tile has no logic.
        /// </summary>
        public WhoCallsTile()
        {
            InitializeComponent();
        }
    }
}
