/*
 * XAML markup extension that turns the palette entry set through Id into UIKitFontBrushSettings
 * carrying that entry's resource key when the markup is evaluated.
 */
using System;
using System.Windows.Markup;
using NorveVia.UI.Framework.UiKit.Palettes;

namespace NorveVia.UI.Framework.UiKit.Fonts;

[MarkupExtensionReturnType(typeof(UIKitFontBrushSettings))]
public sealed class UIKitFontPaletteExtension : MarkupExtension
{
    public UIKitPalette Id { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return new UIKitFontBrushSettings(UIKitFontMetadataMap.Map(Id));
    }
}
