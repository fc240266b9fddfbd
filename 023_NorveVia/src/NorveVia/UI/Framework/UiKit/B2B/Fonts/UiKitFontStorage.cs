/*
 * Turns UI kit font enums into resource key strings: a text style becomes a prefixed key directly,
 * while a text brush is first renamed into a palette enum member and then resolved through the
 * palette storage's own mapping.
 */
using System;
using System.Windows.Media;
using NorveVia.UI.Framework.UiKit.B2B.Palette;

namespace NorveVia.UI.Framework.UiKit.B2B.Fonts 
{
    public sealed class UIKitFontStorage  
    { 
        /// <summary>
        /// Header1 yields "UiKitTextStyleHeader1".
        /// </summary>
        public static string Map(UIKitFontStyle id) => $"UiKitTextStyle{id}";

        public static string Map(UIKitFontBrush id)
        {
            var paletteKey = $"TextIconsElements{id}";
            // Red becomes "TextIconsElementsRed"; Enum.Parse throws ArgumentException if the
            // palette enum has no member of that exact name.
            var paletteId = (UIKitPaletteStorage.UIKitPalette)Enum.Parse(typeof(UIKitPaletteStorage.UIKitPalette), paletteKey);
            return UIKitPaletteStorage.Map(paletteId);
        }
        
        public enum UIKitFontStyle
        {
            BaseText,
            BaseTextMonospace,
            BaseTextSemibold,
            Button,
            Header1,
            Header2,
            Header3,
            Header3Monospace,
            Header4,
            Header5,
            SmallText,
            SmallTextMedium,
            Subheader
        }

        public enum UIKitFontBrush
        {
            Base,
            BaseIcon,
            BaseIconInvert,
            BaseInvert,
            Disabled,
            DisabledInvert,
            Emerald,
            Marina,
            Primary,
            PrimaryInvert,
            Red,
            Secondary,
            SecondaryInvert,
            Yellow
        }
    }
}
