using System;
using System.Collections.Concurrent;

namespace NorveVia.UI.Framework.UiKit.Illustrations
{
    /// <summary>
    /// Metadata of every illustration, filed by the media assemblies when they load.
    /// </summary>
    public static class UIKitIllustrationMetadataStorage
    {
        private static readonly ConcurrentDictionary<Enum, UIKitIllustrationMetadata> _metadata = new ConcurrentDictionary<Enum, UIKitIllustrationMetadata>();

        public static void Register<TIllustration>(TIllustration illustration, bool isCompatible, double width, double height)
            where TIllustration : struct, Enum
        {
            if (!_metadata.TryAdd(illustration, new UIKitIllustrationMetadata(isCompatible, width, height)))
            {
                throw new InvalidOperationException($"Illustration {typeof(TIllustration).Name}.{illustration} is already registered.");
            }
        }

        /// <summary>
        /// The form with the arguments named <paramref name="isSvg"/>, <paramref name="height"/> and
        /// <paramref name="width"/>: the vector flag is filed as <see cref="UIKitIllustrationMetadata.IsCompatible"/>.
        /// </summary>
        public static void Register(Enum illustration, bool isSvg, double height, double width)
        {
            if (illustration == null)
            {
                throw new ArgumentNullException(nameof(illustration));
            }

            if (!_metadata.TryAdd(illustration, new UIKitIllustrationMetadata(isSvg, width, height)))
            {
                throw new InvalidOperationException($"Illustration {illustration.GetType().Name}.{illustration} is already registered.");
            }
        }

        public static UIKitIllustrationMetadata Get(Enum illustration)
        {
            if (illustration == null)
            {
                throw new ArgumentNullException(nameof(illustration));
            }

            return _metadata.TryGetValue(illustration, out var metadata)
                ? metadata
                : throw new InvalidOperationException($"Illustration {illustration.GetType().Name}.{illustration} is not registered.");
        }
    }
}
