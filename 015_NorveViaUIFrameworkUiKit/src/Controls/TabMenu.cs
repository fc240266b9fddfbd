using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A menu of tabs, one page shown at a time. Its look comes from the theme style keyed to its type.
/// </summary>
public class TabMenu : System.Windows.Controls.TabControl
{
    static TabMenu()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TabMenu), new FrameworkPropertyMetadata(typeof(TabMenu)));
    }
}
