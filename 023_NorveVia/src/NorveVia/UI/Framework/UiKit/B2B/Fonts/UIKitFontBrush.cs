/*
 * Each name, prefixed with TextIconsElements, must also name a UIKitPalette member, or brush
 * mapping throws.
 */
namespace NorveVia.UI.Framework.UiKit.B2B.Fonts;

public enum UIKitFontBrush
{
    Base = 0,
    BaseIcon = 1,
    BaseIconInvert = 2,
    BaseInvert = 3,
    Disabled = 4,
    DisabledInvert = 5,
    Emerald = 6,
    Marina = 7,
    Primary = 8,
    PrimaryInvert = 9,
    Red = 10,
    Secondary = 11,
    SecondaryInvert = 12,
    Yellow = 13,
}
