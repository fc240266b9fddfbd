/*
 * Tile control that loads its markup and then registers itself with TileSpanConverter for a
 * dynamic span instead of the fixed span other tiles set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.Kis.UI.common.Converters;
using NorveVia.Kis.UI.Visuals.Controls.StatusBar;

namespace NorveVia.Kis.UI.PerformanceTools.View.Tiles
{
    public partial class ResourseUsageTile : UserControl, IComponentConnector
    {
        internal StatusBarControl ResourseUsageTileStatusBarControl;

        public ResourseUsageTile()
        {
            InitializeComponent();
            TileSpanConverter.SetDynamicSpan(this);
        }
    }
}
