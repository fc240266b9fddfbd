/*
 * Maps each UIKitFontStyle to its resource key through UIKitFontMetadataProvider, so Button gives
 * UiKitTextStyleButton.
 */
using NorveVia.UI.Framework.UiKit.Fonts;

namespace NorveVia.UI.Framework.UiKit.B2B.Fonts
{
    public sealed class UIKitFontStyleExtension : UIKitFontStyleExtension<UIKitFontStyle>
    {
        protected override string Map(UIKitFontStyle style) => UIKitFontMetadataProvider.Map(style);
    }
}
