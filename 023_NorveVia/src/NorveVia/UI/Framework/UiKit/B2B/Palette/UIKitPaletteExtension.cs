/*
 * Specializes the generic palette extension for this palette type.
 */
namespace NorveVia.UI.Framework.UiKit.B2B.Palette
{
    public sealed class UIKitPaletteExtension : NorveVia.UI.Framework.UiKit.Palettes.UIKitPaletteExtension<UIKitPalette>
    {
        static UIKitPaletteExtension()
        {
            // Runs once, before this class is first instantiated or its static members used.
            UIKitPaletteMetadataRegistrar.RegisterMetadata();
        }
    }
}
