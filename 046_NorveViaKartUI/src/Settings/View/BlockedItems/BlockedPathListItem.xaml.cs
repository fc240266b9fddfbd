/*
 * Code-behind for BlockedPathListItem; it only loads its XAML markup.
 */
#pragma warning disable MA0030

using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.BlockedItems;

public partial class BlockedPathListItem : UserControl
{
    public BlockedPathListItem()
    {
        InitializeComponent();
    }
}
