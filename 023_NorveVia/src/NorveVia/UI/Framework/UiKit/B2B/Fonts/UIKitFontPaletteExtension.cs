/*
 * Resolves UIKitPalette values directly to their stored resource keys, and its static constructor
 * runs the palette metadata registrar before the type is first used.
 */
using NorveVia.UI.Framework.UiKit.B2B.Palette;
using NorveVia.UI.Framework.UiKit.Fonts;
using NorveVia.UI.Framework.UiKit.Palettes;
using UIKitPalette = NorveVia.UI.Framework.UiKit.B2B.Palette.UIKitPalette;

namespace NorveVia.UI.Framework.UiKit.B2B.Fonts;

public sealed class UIKitFontPaletteExtension : UIKitFontBrushExtension<UIKitPalette>
{
    static UIKitFontPaletteExtension()
    {
        UIKitPaletteMetadataRegistrar.RegisterMetadata();
    }

    protected override string Map(UIKitPalette brush) => UIKitPaletteMetadataStorage.Get(brush).ResourceKey;
}
