/*
 * Specializes the generic palette extension for one palette type; its static constructor registers
 * palette metadata once, before first use.
 */
using NorveVia.UI.Framework.UiKit.Palettes;

namespace NorveVia.UI.Framework.UiKit.B2C.Palette
{
  public sealed class UIKitPaletteExtension : UIKitPaletteExtension<
    UiKitPaletteStorage.UiKitPalette>
  {
    static UIKitPaletteExtension()
    {
      UIKitPaletteMetadataRegistrar.RegisterMetadata();
    }
  }
}
