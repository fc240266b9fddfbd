using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace NorveVia.UI.Framework.UiKit.Palettes
{
    /// <summary>
    /// Palette extension of a palette assembly: yields the brush (or, in Color mode, the colour) stored
    /// under the resource key of the colour <see cref="Id"/>.
    /// </summary>
    [MarkupExtensionReturnType(typeof(Brush))]
    public abstract class UIKitPaletteExtension<TPalette> : MarkupExtension
        where TPalette : struct, Enum
    {
        public UIKitPaletteExtensionMode Mode { get; set; }

        public TPalette Id { get; set; }

        /// <summary>
        /// The resource key of a palette colour; by default the one its palette assembly registered.
        /// </summary>
        protected virtual string Map(TPalette id) => UIKitPaletteMetadataStorage.Get(id).ResourceKey;

        public override object ProvideValue(IServiceProvider serviceProvider) =>
            new StaticResourceExtension(Map(Id)).ProvideValue(serviceProvider) switch
            {
                Color color => Mode == UIKitPaletteExtensionMode.Color ? color : new SolidColorBrush(color).GetAsFrozen(),
                var value => value
            };
    }
}
