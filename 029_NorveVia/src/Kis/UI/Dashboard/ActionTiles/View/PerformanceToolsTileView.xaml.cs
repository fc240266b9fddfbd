/*
 * Code-behind for the performance tools dashboard tile; its constructor only loads the XAML markup
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.View
{
    /// <summary>
    /// Interaction logic for PerformanceToolsTileView.xaml
    /// </summary>
    public partial class PerformanceToolsTileView : UserControl
    {
        public PerformanceToolsTileView()
        {
            InitializeComponent();
        }
    }
}
