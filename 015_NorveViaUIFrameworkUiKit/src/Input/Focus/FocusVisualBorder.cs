/*
 * Focus visual border that, once loaded, finds the adorner hosting it and adjusts its own corner
 * radius to the rounding flags on the adorned element. Each corner whose DisableRounding attached
 * property is true on that element gets radius 3, and the other corners keep the value already set
 * on the border.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using NorveVia.UI.Framework.UiKit.Controls.Internals;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Framework.UiKit.Input.Focus;

internal sealed class FocusVisualBorder : Border
{
    private const int DefaultCornerRadius = 3;

    public FocusVisualBorder()
    {
        Loaded += OnLoaded;
    }

    /// <summary>
    /// Runs on Loaded, not in the constructor, because the Adorner parent can only be found once
    /// the border is in the visual tree.
    /// </summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        var adornedElement = this.FindVisualParent<Adorner>()?.AdornedElement;

        // A border that is not hosted in an adorner keeps its corner radius unchanged.
        if (adornedElement is null)
        {
            return;
        }

        // The original radius is kept so unaffected corners keep it: with radius 8 and only
        // DisableRoundingTopLeft set, the result is TopLeft 3 and 8 on the other three corners.
        var cornerRadius = CornerRadius;

        CornerRadius = new CornerRadius
        {
            BottomLeft = (bool)adornedElement.GetValue(CornerRoundingHelper.DisableRoundingBottomLeftProperty)
                ? DefaultCornerRadius
                : cornerRadius.BottomLeft,
            BottomRight = (bool)adornedElement.GetValue(CornerRoundingHelper.DisableRoundingBottomRightProperty)
                ? DefaultCornerRadius
                : cornerRadius.BottomRight,
            TopLeft = (bool)adornedElement.GetValue(CornerRoundingHelper.DisableRoundingTopLeftProperty)
                ? DefaultCornerRadius
                : cornerRadius.TopLeft,
            TopRight = (bool)adornedElement.GetValue(CornerRoundingHelper.DisableRoundingTopRightProperty)
                ? DefaultCornerRadius
                : cornerRadius.TopRight,
        };
    }
}
