/*
 * Code-behind for a user control whose constructor just loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.TotalScan.View.Tiles;

public partial class TotalScanSpeedUpComputerTile : UserControl
{
    public TotalScanSpeedUpComputerTile()
    {
        InitializeComponent();
    }
}
