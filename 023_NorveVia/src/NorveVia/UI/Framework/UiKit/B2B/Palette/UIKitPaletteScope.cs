/*
 * Palette scope names; only TextIconsElements is used here, as the prefix for font brush palette
 * names.
 */
namespace NorveVia.UI.Framework.UiKit.B2B.Palette;

public enum UIKitPaletteScope
{
    UIKitUnset = 0,
    Background = 1,
    ControlsBG = 2,
    Elements = 3,
    FixedColor = 4,
    Status = 5,
    Surface = 6,
    Tags = 7,
    TextIconsElements = 8,
}
