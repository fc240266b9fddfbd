/*
 * Resolves UIKitFontBrush values to palette resource keys, and its static constructor runs the
 * palette metadata registrar once before the type is first used.
 */
using NorveVia.UI.Framework.UiKit.Fonts;
using NorveVia.UI.Framework.UiKit.B2B.Palette;

namespace NorveVia.UI.Framework.UiKit.B2B.Fonts
{
    public sealed class UIKitFontBrushExtension : UIKitFontBrushExtension<UIKitFontBrush>
    {
        static UIKitFontBrushExtension()
        {
            UIKitPaletteMetadataRegistrar.RegisterMetadata();
        }

        protected override string Map(UIKitFontBrush brush) => UIKitFontMetadataProvider.Map(brush);
    }
}
