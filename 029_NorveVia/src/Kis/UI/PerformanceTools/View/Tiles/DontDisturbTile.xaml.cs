/*
 * Tile control that loads its markup and keeps an internal reference to its status bar element,
 * null until the markup is connected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.Kis.UI.Visuals.Controls.StatusBar;

namespace NorveVia.Kis.UI.PerformanceTools.View.Tiles
{
    public partial class DontDisturbTile : UserControl, IComponentConnector
    {
        internal StatusBarControl DontDisturbTileStatusBarControl;

        public DontDisturbTile()
        {
            InitializeComponent();
        }
    }
}
