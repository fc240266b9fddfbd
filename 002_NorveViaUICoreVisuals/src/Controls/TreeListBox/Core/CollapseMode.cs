/*
 * Expansion policies for tree items: none, all expanded, all collapsed, first only.
 */
namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core;

public enum CollapseMode
{
    None,
    AllExpanded,
    AllCollapsed,
    OnlyFirstExpanded
}
