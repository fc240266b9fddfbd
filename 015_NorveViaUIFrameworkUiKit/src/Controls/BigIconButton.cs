using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A button that shows only an icon of 24 pixels. Its look comes from the theme style keyed to its type.
/// </summary>
public class BigIconButton : Button
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(UIKitIcon_24), typeof(BigIconButton), new PropertyMetadata(default(UIKitIcon_24)));

    static BigIconButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(BigIconButton), new FrameworkPropertyMetadata(typeof(BigIconButton)));
    }

    public UIKitIcon_24 Icon
    {
        get => (UIKitIcon_24)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }
}
