/*
 * Button for the main-menu footer that exposes an icon, an attention type and an icon flow
 * direction as dependency properties, so styles and templates can bind to them.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Enums;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.Kart.UI.MainWindow.MainMenu;

public sealed class MenuFooterButton : Button
{
    public static readonly DependencyProperty IconProperty =
        DependencyProperty.Register(nameof(Icon), typeof(UIKitIcon_16), typeof(MenuFooterButton));

    /// <summary>
    /// Defaults to LeftToRight. It has no instance CLR wrapper and is read and written only through
    /// the static GetIconFlowDirection and SetIconFlowDirection accessors, which accept any
    /// DependencyObject.
    /// </summary>
    public static readonly DependencyProperty IconFlowDirectionProperty =
        DependencyProperty.Register(
            "IconFlowDirection",
            typeof(FlowDirection), 
            typeof(MenuFooterButton),
            new PropertyMetadata(FlowDirection.LeftToRight));

    public UIKitIcon_16 Icon
    {
        get => (UIKitIcon_16)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public static FlowDirection GetIconFlowDirection(DependencyObject obj)
    {
        return (FlowDirection)obj.GetValue(IconFlowDirectionProperty);
    }

    public static void SetIconFlowDirection(DependencyObject obj, FlowDirection value)
    {
        obj.SetValue(IconFlowDirectionProperty, value);
    }

    /// <summary>
    /// Registered without metadata, so it holds the enum's zero value until it is set.
    /// </summary>
    public static readonly DependencyProperty AttentionTypeProperty =
        DependencyProperty.Register(nameof(AttentionType), typeof(AttentionType), typeof(MenuFooterButton));

    public AttentionType AttentionType
    {
        get => (AttentionType)GetValue(AttentionTypeProperty);
        set => SetValue(AttentionTypeProperty, value);
    }
}
