/*
 * Names the palette groups, one for each group prefix used in UIKitPalette.
 */
namespace NorveVia.UI.Framework.UiKit.Palettes
{
    /// <summary>
    /// UIKit palette scope
    /// </summary>
    public enum UIKitPaletteScope
    {
        /// <summary>
        /// Its value is 0, so an unassigned field reads as UIKitUnset.
        /// </summary>
        UIKitUnset,

        Background,
        ControlsBG,
        Elements,
        FixedColor,
        Status,
        Surface,
        Tags,
        TextIconsElements
    }
}
