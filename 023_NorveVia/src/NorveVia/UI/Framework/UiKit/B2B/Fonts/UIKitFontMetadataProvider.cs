/*
 * Turns font styles and font brushes into resource key strings: a style gets the UiKitTextStyle
 * prefix, while a brush is turned into a palette member whose stored resource key is returned.
 */
using System;
using NorveVia.UI.Framework.UiKit.B2B.Palette;
using NorveVia.UI.Framework.UiKit.Palettes;
using UIKitPalette = NorveVia.UI.Framework.UiKit.B2B.Palette.UIKitPalette;
using UIKitPaletteScope = NorveVia.UI.Framework.UiKit.B2B.Palette.UIKitPaletteScope;

namespace NorveVia.UI.Framework.UiKit.B2B.Fonts
{
    internal static class UIKitFontMetadataProvider
    {
        public static string Map(UIKitFontStyle id) => $"UiKitTextStyle{id}";

        public static string Map(UIKitFontBrush id)
        {
            // Secondary becomes TextIconsElementsSecondary; Enum.Parse throws ArgumentException
            // when no UIKitPalette member has that name.
            string name = $"{nameof(UIKitPaletteScope.TextIconsElements)}{id}";
            UIKitPalette palette = (UIKitPalette)Enum.Parse(typeof(UIKitPalette), name);
            return UIKitPaletteMetadataStorage.Get(palette).ResourceKey;
        }
    }
}
