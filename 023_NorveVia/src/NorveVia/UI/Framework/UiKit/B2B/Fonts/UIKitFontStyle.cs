/*
 * Text style choices; each name gets the UiKitTextStyle prefix to form a key, so Header1 gives
 * UiKitTextStyleHeader1.
 */
namespace NorveVia.UI.Framework.UiKit.B2B.Fonts;

public enum UIKitFontStyle
{
    BaseText = 0,
    BaseTextMonospace = 1,
    BaseTextSemibold = 2,
    Button = 3,
    Header1 = 4,
    Header2 = 5,
    Header3 = 6,
    Header3Monospace = 7,
    Header4 = 8,
    Header5 = 9,
    SmallText = 10,
    SmallTextMedium = 11,
    Subheader = 12,
}
