using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// The main-menu button with a caption, which also names the item for automation. Its look comes
/// from the theme style keyed to its type.
/// </summary>
public class NavigationMenuButton : NavigationMenuButtonBase
{
    public static readonly DependencyProperty CaptionProperty =
        DependencyProperty.Register(nameof(Caption), typeof(string), typeof(NavigationMenuButton));

    static NavigationMenuButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationMenuButton), new FrameworkPropertyMetadata(typeof(NavigationMenuButton)));
    }

    public string Caption
    {
        get => (string)GetValue(CaptionProperty);
        set => SetValue(CaptionProperty, value);
    }
}
