/*
 * Code-behind for the BlockedAppsView tab; it only loads its XAML.
 */
#pragma warning disable MA0030

using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.BlockedItems.TabViews;

public partial class BlockedAppsView : UserControl
{
    public BlockedAppsView()
    {
        InitializeComponent();
    }
}
