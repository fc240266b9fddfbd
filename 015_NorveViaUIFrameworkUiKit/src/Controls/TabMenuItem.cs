using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// One tab of a <see cref="TabMenu"/>. Its look comes from the theme style keyed to its type.
/// </summary>
public class TabMenuItem : System.Windows.Controls.TabItem
{
    static TabMenuItem()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TabMenuItem), new FrameworkPropertyMetadata(typeof(TabMenuItem)));
    }
}
