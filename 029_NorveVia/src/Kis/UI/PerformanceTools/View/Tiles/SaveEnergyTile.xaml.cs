/*
 * Tile control whose code-behind does nothing beyond loading its markup in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.PerformanceTools.View.Tiles
{
    public partial class SaveEnergyTile : UserControl, IComponentConnector
    {
        public SaveEnergyTile()
        {
            InitializeComponent();
        }
    }
}
