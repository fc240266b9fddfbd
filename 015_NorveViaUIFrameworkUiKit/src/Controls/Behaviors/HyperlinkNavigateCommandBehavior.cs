/*
 * Hyperlink form of BaseNavigateCommandBehavior, using Hyperlink.CommandProperty as its command
 * and marking the link with an external-link icon. AddIcon chooses icon size 12, 16 or 24 from the
 * enclosing TextBlock's line height or from the hyperlink's font size. It appends a non-breaking
 * space and the icon to the hyperlink's inlines and binds the icon brush to the hyperlink's
 * Foreground. RemoveIcon undoes these steps and clears all three fields, so AddIcon can run again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls.Internals;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors;

/// <summary>
/// Behavior для добавление поведения навигации к <see cref="Hyperlink"/>.
/// </summary>
public sealed class HyperlinkNavigateCommandBehavior : BaseNavigateCommandBehavior<Hyperlink, HyperlinkNavigateCommandBehavior>
{
    /// <summary>
    /// A set LineHeight wins over FontSize: up to 16 gives 12, up to 24 gives 16, larger gives 24.
    /// With LineHeight NaN, FontSize up to 12 gives 12 and up to 18 gives 16. For example,
    /// LineHeight 20 gives 16, and FontSize 14 with no line height also gives 16.
    /// </summary>
    private static int GetIconSize(Hyperlink hyperlink)
    {
        var textBlock = hyperlink.FindParentTextBlock();
        if (textBlock is not null && !double.IsNaN(textBlock.LineHeight))
        {
            if (textBlock.LineHeight <= 16)
                return 12;
            if (textBlock.LineHeight <= 24)
                return 16;
            return 24;
        }

        if (hyperlink.FontSize <= 12)
            return 12;
        if (hyperlink.FontSize <= 18)
            return 16;
        return 24;
    }

    protected override DependencyProperty CommandProperty =>
        Hyperlink.CommandProperty;

    protected override void AddIcon()
    {
        var hyperlink = Guard.EnsureIsNotNull(AssociatedObject, propertyName: nameof(AssociatedObject));
        const string nbsp = "\u00a0";
        var thickness = new Thickness(0);
        var iconSize = GetIconSize(hyperlink);
        // Each case records the brush property of its own icon type, which the binding below and
        // ClearValue in RemoveIcon both target.
        switch (iconSize)
        {
            case 12:
                _iconBrushProperty = TextIconBase<UIKitIcon_12, Icon12>.IconBrushProperty;
                _icon = new TextIcon12
                {
                    Icon = UIKitIcon_12.LinkExternal,
                    Margin = thickness,
                };
                break;
            case 16:
                _iconBrushProperty = TextIconBase<UIKitIcon_16, Icon16>.IconBrushProperty;
                _icon = new TextIcon16
                {
                    Icon = UIKitIcon_16.LinkExternal,
                    Margin = thickness,
                };
                break;
            case 24:
                _iconBrushProperty = TextIconBase<UIKitIcon_24, Icon24>.IconBrushProperty;
                _icon = new TextIcon24
                {
                    Icon = UIKitIcon_24.LinkExternal,
                    Margin = thickness,
                };
                break;
            default:
                throw new UnexpectedValueException(iconSize);
        }

        // The non-breaking space keeps the icon on the same line as the last word of the link
        // text.
        _iconNbsp = new Run(nbsp);
        // A OneWay binding to Foreground makes the icon follow the link colour, including changes
        // made after the icon is added.
        _icon.SetBinding(_iconBrushProperty, new Binding
        {
            Source = hyperlink,
            Path = PropertyPathStorage.AsPath(TextElement.ForegroundProperty),
            Mode = BindingMode.OneWay
        });

        hyperlink.Inlines.Add(_iconNbsp);
        hyperlink.Inlines.Add(_icon);
    }

    protected override void RemoveIcon()
    {
        var hyperlink = Guard.EnsureIsNotNull(AssociatedObject, propertyName: nameof(AssociatedObject));
        // Nothing to remove if AddIcon never ran or RemoveIcon already ran.
        if (_icon is null || _iconBrushProperty is null)
            return;

        hyperlink.Inlines.Remove(_iconNbsp);
        hyperlink.Inlines.Remove(_icon);
        // Clears the brush binding that AddIcon set on the icon.
        _icon.ClearValue(_iconBrushProperty);

        _iconBrushProperty = null;
        _iconNbsp = null;
        _icon = null;
    }

    private TextInlineBase? _icon;
    private Inline? _iconNbsp;
    private DependencyProperty? _iconBrushProperty;
}
