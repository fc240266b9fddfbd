using System;
using System.Collections.Concurrent;

namespace NorveVia.UI.Framework.UiKit.Palettes
{
    /// <summary>
    /// Scope and resource key of each palette colour, filed by the palette assemblies.
    /// </summary>
    internal static class UIKitPaletteMetadataStorage
    {
        private static readonly ConcurrentDictionary<Enum, UIKitPaletteMetadata> _metadata = new ConcurrentDictionary<Enum, UIKitPaletteMetadata>();

        public static void Register(Enum palette, Enum scope, string resourceKey)
        {
            if (palette == null)
            {
                throw new ArgumentNullException(nameof(palette));
            }

            if (string.IsNullOrEmpty(resourceKey))
            {
                throw new ArgumentException("A palette colour needs a resource key.", nameof(resourceKey));
            }

            if (!_metadata.TryAdd(palette, new UIKitPaletteMetadata(scope, resourceKey)))
            {
                throw new InvalidOperationException($"Palette colour {palette.GetType().Name}.{palette} is already registered.");
            }
        }

        public static UIKitPaletteMetadata Get(Enum palette)
        {
            if (palette == null)
            {
                throw new ArgumentNullException(nameof(palette));
            }

            return _metadata.TryGetValue(palette, out var metadata)
                ? metadata
                : throw new InvalidOperationException($"Palette colour {palette.GetType().Name}.{palette} is not registered.");
        }
    }
}
