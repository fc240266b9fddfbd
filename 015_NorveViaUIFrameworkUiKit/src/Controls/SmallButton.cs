using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A small button with an icon of 16 pixels beside its content, on the side that IconLocation names. Its look comes from the theme style keyed to its
/// type.
/// </summary>
public class SmallButton : Button
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(UIKitIcon_16), typeof(SmallButton), new PropertyMetadata(default(UIKitIcon_16)));

    public static readonly DependencyProperty IconLocationProperty = DependencyProperty.Register(
        nameof(IconLocation), typeof(ButtonIconLocation), typeof(SmallButton), new PropertyMetadata(ButtonIconLocation.Left));

    static SmallButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SmallButton), new FrameworkPropertyMetadata(typeof(SmallButton)));
    }

    public UIKitIcon_16 Icon
    {
        get => (UIKitIcon_16)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public ButtonIconLocation IconLocation
    {
        get => (ButtonIconLocation)GetValue(IconLocationProperty);
        set => SetValue(IconLocationProperty, value);
    }
}
