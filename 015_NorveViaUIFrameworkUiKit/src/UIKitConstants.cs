using System.Collections.Generic;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit
{
    /// <summary>
    /// Values the UI kit's parts share.
    /// </summary>
    internal static class UIKitConstants
    {
        /// <summary>
        /// The localization scope of the palette: the resource dictionary that holds a brush or
        /// color under each palette entry's resource key.
        /// </summary>
        public const string PaletteScope = "UIKitPalette";
    }
}
