using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// The base of the UI kit's menu items: a WPF menu item whose look comes from the theme style
/// keyed to its own type.
/// </summary>
public abstract class MenuItemBase : System.Windows.Controls.MenuItem
{
    static MenuItemBase()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(MenuItemBase), new FrameworkPropertyMetadata(typeof(MenuItemBase)));
    }
}
