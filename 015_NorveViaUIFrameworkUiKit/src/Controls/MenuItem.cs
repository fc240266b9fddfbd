using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// The UI kit's menu item.
/// </summary>
public class MenuItem : MenuItemBase
{
    static MenuItem()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(MenuItem), new FrameworkPropertyMetadata(typeof(MenuItem)));
    }
}
