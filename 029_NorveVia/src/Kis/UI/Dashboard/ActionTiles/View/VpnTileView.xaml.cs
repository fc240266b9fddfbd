/*
 * Code-behind for the dashboard VPN tile; its constructor only loads the XAML markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.View
{
    /// <summary>
    /// Interaction logic for VpnTileView.xaml
    /// </summary>
    public partial class VpnTileView : UserControl
    {
        public VpnTileView()
        {
            InitializeComponent();
        }
    }
}
