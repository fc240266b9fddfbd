using System.Windows;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// The icon of a plain button and the side of its content it is drawn on, for the button style of
/// the theme.
/// </summary>
public static class ButtonProps
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.RegisterAttached(
        "Icon", typeof(UIKitIcon_16), typeof(ButtonProps), new PropertyMetadata(default(UIKitIcon_16)));

    public static readonly DependencyProperty IconLocationProperty = DependencyProperty.RegisterAttached(
        "IconLocation", typeof(ButtonIconLocation), typeof(ButtonProps), new PropertyMetadata(ButtonIconLocation.Left));

    public static UIKitIcon_16 GetIcon(DependencyObject obj) => (UIKitIcon_16)obj.GetValue(IconProperty);

    public static void SetIcon(DependencyObject obj, UIKitIcon_16 value) => obj.SetValue(IconProperty, value);

    public static ButtonIconLocation GetIconLocation(DependencyObject obj) => (ButtonIconLocation)obj.GetValue(IconLocationProperty);

    public static void SetIconLocation(DependencyObject obj, ButtonIconLocation value) => obj.SetValue(IconLocationProperty, value);
}
