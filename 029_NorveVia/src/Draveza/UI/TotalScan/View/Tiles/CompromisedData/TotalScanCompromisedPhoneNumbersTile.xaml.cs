/*
 * Code-behind for a user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.TotalScan.View.Tiles.CompromisedData;

public partial class TotalScanCompromisedPhoneNumbersTile : UserControl
{
    public TotalScanCompromisedPhoneNumbersTile()
    {
        InitializeComponent();
    }
}
