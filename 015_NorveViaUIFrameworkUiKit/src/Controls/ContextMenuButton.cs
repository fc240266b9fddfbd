using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A button with an icon of 16 pixels that opens its context menu. Its look comes from the theme style keyed to its type.
/// </summary>
public class ContextMenuButton : Button
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(UIKitIcon_16), typeof(ContextMenuButton), new PropertyMetadata(default(UIKitIcon_16)));

    static ContextMenuButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ContextMenuButton), new FrameworkPropertyMetadata(typeof(ContextMenuButton)));
    }

    public UIKitIcon_16 Icon
    {
        get => (UIKitIcon_16)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }
}
