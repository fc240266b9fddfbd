/*
 * Translates UI kit font styles and font brushes into resource key strings through arrays indexed
 * by the enum's integer value. A brush goes through two steps: _brushColors turns it into a
 * palette entry, and UIKitPaletteMetadataMap then gives that entry's resource key. The array order
 * must match the enum member order, because nothing but the position links an entry to its value.
 */
using NorveVia.UI.Framework.UiKit.Palettes;

namespace NorveVia.UI.Framework.UiKit.Fonts;

internal static class UIKitFontMetadataMap
{
    /// <summary>
    /// (int)style must fall within 0 to 12, the thirteen entries of _styleKeys; any other value
    /// makes the array access throw IndexOutOfRangeException.
    /// </summary>
    public static string Map(UIKitFontStyle style) => _styleKeys[(int)style];

    public static string Map(UIKitFontBrush brush) => Map(MapToPalette(brush));

    public static string Map(UIKitPalette color) => UIKitPaletteMetadataMap.Get(color).ResourceKey;

    /// <summary>
    /// (int)brush must fall within 0 to 13, the fourteen entries of _brushColors; any other value
    /// throws IndexOutOfRangeException.
    /// </summary>
    public static UIKitPalette MapToPalette(UIKitFontBrush brush) => _brushColors[(int)brush];

    /// <summary>
    /// Index i holds the key for the style whose integer value is i, so value 4 yields
    /// "UiKitTextStyleHeader1".
    /// </summary>
    private static readonly string[] _styleKeys =
    {
        "UiKitTextStyleBaseText",
        "UiKitTextStyleBaseTextMonospace",
        "UiKitTextStyleBaseTextSemibold",
        "UiKitTextStyleButton",
        "UiKitTextStyleHeader1",
        "UiKitTextStyleHeader2",
        "UiKitTextStyleHeader3",
        "UiKitTextStyleHeader3Monospace",
        "UiKitTextStyleHeader4",
        "UiKitTextStyleHeader5",
        "UiKitTextStyleSmallText",
        "UiKitTextStyleSmallTextMedium",
        "UiKitTextStyleSubheader",
    };

    private static readonly UIKitPalette[] _brushColors =
    {
        UIKitPalette.TextIconsElementsBase,
        UIKitPalette.TextIconsElementsBaseIcon,
        UIKitPalette.TextIconsElementsBaseIconInvert,
        UIKitPalette.TextIconsElementsBaseInvert,
        UIKitPalette.TextIconsElementsDisabled,
        UIKitPalette.TextIconsElementsDisabledInvert,
        UIKitPalette.TextIconsElementsEmerald,
        UIKitPalette.TextIconsElementsMarina,
        UIKitPalette.TextIconsElementsPrimary,
        UIKitPalette.TextIconsElementsPrimaryInvert,
        UIKitPalette.TextIconsElementsRed,
        UIKitPalette.TextIconsElementsSecondary,
        UIKitPalette.TextIconsElementsSecondaryInvert,
        UIKitPalette.TextIconsElementsYellow,
    };
}
