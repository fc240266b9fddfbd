using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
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

        /// <summary>
        /// The width of a scroll area's edge fade, in device-independent pixels: also the scroll
        /// distance over which the fade ramps in.
        /// </summary>
        public const double ScrollAreaBorderFadeLength = 20d;

        /// <summary>
        /// The time a scroll area's smooth scroll takes to settle.
        /// </summary>
        public static readonly TimeSpan ScrollAreaAnimationDuration = TimeSpan.FromSeconds(0.2);

        /// <summary>
        /// The stops of a scroll area's edge fade, from the inner side (opaque) to the edge
        /// (transparent). Each read gives a new collection, since every edge brush changes its own
        /// stops' alpha.
        /// </summary>
        public static GradientStopCollection ScrollAreaBorderFadeGradient => new()
        {
            new GradientStop(Colors.Black, 0d),
            new GradientStop(Color.FromArgb(0, 0, 0, 0), 1d)
        };
    }
}
