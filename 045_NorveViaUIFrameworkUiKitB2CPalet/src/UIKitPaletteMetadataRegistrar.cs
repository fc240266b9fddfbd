using System;
using System.Threading;
using NorveVia.UI.Framework.UiKit.Palettes;
using static NorveVia.UI.Framework.UiKit.B2C.Palette.UiKitPaletteStorage;

namespace NorveVia.UI.Framework.UiKit.B2C.Palette
{
    /// <summary>
    /// Files each colour of this palette with the shared palette metadata storage, once per process:
    /// its resource key is the one <see cref="UiKitPaletteStorage.Map"/> gives, its scope the key's
    /// group (the text before the first '_', without hyphens); Transparent, with no group, is UIKitUnset.
    /// </summary>
    internal static class UIKitPaletteMetadataRegistrar
    {
        private static int _isRegistered;

        internal static void RegisterMetadata()
        {
            if (Interlocked.CompareExchange(ref _isRegistered, 1, 0) == 0)
            {
                foreach (UiKitPalette id in Enum.GetValues(typeof(UiKitPalette)))
                {
                    string resourceKey = Map(id);
                    int separator = resourceKey.IndexOf('_');
                    var scope = separator < 0
                        ? UIKitPaletteScope.UIKitUnset
                        : Enum.Parse<UIKitPaletteScope>(resourceKey.Substring(0, separator).Replace("-", string.Empty));
                    UIKitPaletteMetadataStorage.Register(id, scope, resourceKey);
                }
            }
        }
    }
}
