/*
 * Code-behind for the dashboard scan tile; its constructor only loads the XAML markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.View
{
    /// <summary>
    /// Interaction logic for ScanTileView.xaml
    /// </summary>
    public partial class ScanTileView : UserControl
    {
        public ScanTileView()
        {
            InitializeComponent();
        }
    }
}
