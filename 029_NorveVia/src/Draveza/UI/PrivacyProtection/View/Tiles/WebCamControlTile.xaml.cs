/*
 * Code-behind for a tile control; the constructor only initializes the XAML content.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.View.Tiles
{
    /// <summary>
    /// Interaction logic for WebCamControlTile.xaml
    /// </summary>
    public partial class WebCamControlTile : UserControl
    {
        public WebCamControlTile()
        {
            InitializeComponent();
        }
    }
}
