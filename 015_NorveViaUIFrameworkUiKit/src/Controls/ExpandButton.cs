using System.Windows;
using System.Windows.Controls.Primitives;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A button that expands and collapses something: each click turns <see cref="IsExpanded"/> over
/// before its command runs. Its look comes from the theme style keyed to its type.
/// </summary>
public class ExpandButton : ButtonBase
{
    public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register(
        nameof(IsExpanded), typeof(bool), typeof(ExpandButton),
        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    static ExpandButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ExpandButton), new FrameworkPropertyMetadata(typeof(ExpandButton)));
    }

    public bool IsExpanded
    {
        get => (bool)GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }

    protected override void OnClick()
    {
        SetCurrentValue(IsExpandedProperty, !IsExpanded);
        base.OnClick();
    }
}
