/*
 * Code-behind for a user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.TotalScan.View.Tiles;

public partial class ScanHomeNetworkTile : UserControl
{
    public ScanHomeNetworkTile()
    {
        InitializeComponent();
    }
}
