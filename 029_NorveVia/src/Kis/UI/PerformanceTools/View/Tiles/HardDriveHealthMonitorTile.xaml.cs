/*
 * Tile control that loads its markup and then fixes its span at 2 through TileSpanConverter, once,
 * at construction.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.Kis.UI.common.Converters;

namespace NorveVia.Kis.UI.PerformanceTools.View.Tiles
{
    public partial class HardDriveHealthMonitorTile : UserControl, IComponentConnector
    {
        public HardDriveHealthMonitorTile()
        {
            InitializeComponent();
            TileSpanConverter.SetStaticSpan(this, 2);
        }
    }
}
