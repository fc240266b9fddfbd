/*
 * Partial code-behind class for a resource dictionary, with an empty constructor.
 */
using System.Windows;

namespace NorveVia.Kis.UI.TotalScan.Controls.Style;

public partial class ScanActionTileStyle : ResourceDictionary
{
    public ScanActionTileStyle()
    {
    }
}
