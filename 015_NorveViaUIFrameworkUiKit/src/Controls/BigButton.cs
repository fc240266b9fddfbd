using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A large button with an icon of 24 pixels beside its content, on the side that IconLocation names. Its look comes from the theme style keyed to its
/// type.
/// </summary>
public class BigButton : Button
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(UIKitIcon_24), typeof(BigButton), new PropertyMetadata(default(UIKitIcon_24)));

    public static readonly DependencyProperty IconLocationProperty = DependencyProperty.Register(
        nameof(IconLocation), typeof(ButtonIconLocation), typeof(BigButton), new PropertyMetadata(ButtonIconLocation.Left));

    static BigButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(BigButton), new FrameworkPropertyMetadata(typeof(BigButton)));
    }

    public UIKitIcon_24 Icon
    {
        get => (UIKitIcon_24)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public ButtonIconLocation IconLocation
    {
        get => (ButtonIconLocation)GetValue(IconLocationProperty);
        set => SetValue(IconLocationProperty, value);
    }
}
