using System.ComponentModel;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core;

/// <summary>
/// How a sorted tree model orders its items: the property to sort by and the direction.
/// </summary>
public sealed class SortOptions
{
    public string SortPropertyName { get; init; }

    public ListSortDirection ListSortDirection { get; init; }
}
