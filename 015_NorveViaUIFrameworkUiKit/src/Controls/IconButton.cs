using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A button that shows an icon, with an optional tool tip of its own for the icon. Its look comes
/// from the theme style keyed to its type.
/// </summary>
public class IconButton : Button
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(object), typeof(IconButton), new PropertyMetadata(null));

    public static readonly DependencyProperty IconHoverEffectsEnableProperty = DependencyProperty.Register(
        nameof(IconHoverEffectsEnable), typeof(bool), typeof(IconButton), new PropertyMetadata(false));

    public static readonly DependencyProperty IconToolTipProperty = DependencyProperty.RegisterAttached(
        "IconToolTip", typeof(object), typeof(IconButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

    public static readonly DependencyProperty IconToolTipAcceptsReturnProperty = DependencyProperty.Register(
        nameof(IconToolTipAcceptsReturn), typeof(bool), typeof(IconButton), new PropertyMetadata(false));

    public static readonly DependencyProperty IconToolTipPlacementProperty = DependencyProperty.Register(
        nameof(IconToolTipPlacement), typeof(PlacementMode), typeof(IconButton), new PropertyMetadata(PlacementMode.Bottom));

    public static readonly DependencyProperty IconToolTipShowAlwaysProperty = DependencyProperty.Register(
        nameof(IconToolTipShowAlways), typeof(bool), typeof(IconButton), new PropertyMetadata(false));

    static IconButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(IconButton), new FrameworkPropertyMetadata(typeof(IconButton)));
    }

    public object Icon
    {
        get => GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public bool IconHoverEffectsEnable
    {
        get => (bool)GetValue(IconHoverEffectsEnableProperty);
        set => SetValue(IconHoverEffectsEnableProperty, value);
    }

    public static object GetIconToolTip(DependencyObject element) => element.GetValue(IconToolTipProperty);

    public static void SetIconToolTip(DependencyObject element, object value) => element.SetValue(IconToolTipProperty, value);

    public bool IconToolTipAcceptsReturn
    {
        get => (bool)GetValue(IconToolTipAcceptsReturnProperty);
        set => SetValue(IconToolTipAcceptsReturnProperty, value);
    }

    public PlacementMode IconToolTipPlacement
    {
        get => (PlacementMode)GetValue(IconToolTipPlacementProperty);
        set => SetValue(IconToolTipPlacementProperty, value);
    }

    public bool IconToolTipShowAlways
    {
        get => (bool)GetValue(IconToolTipShowAlwaysProperty);
        set => SetValue(IconToolTipShowAlwaysProperty, value);
    }
}
