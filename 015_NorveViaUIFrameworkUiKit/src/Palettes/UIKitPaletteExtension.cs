/*
 * XAML markup extension that resolves a UI kit palette entry to a value. It maps Id to a resource
 * key, then hands off to a nested localization extension that reads that key from the XAML
 * localizer for the palette scope.
 */
using System.Windows.Media;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Xaml;
using NorveVia.UI.Framework.UiKit.Localization.Markup;
using System;
using System.Windows.Markup;

namespace NorveVia.UI.Framework.UiKit.Palettes
{
    [MarkupExtensionReturnType(typeof(Brush))]
    public sealed class UIKitPaletteExtension : MarkupExtension
    {
        public UIKitPaletteExtensionMode Mode { get; set; }

        public UIKitPalette Id { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A new inner extension is built on every call, so Mode and Id are read at the moment
            // the value is provided.
            var loc = new PaletteExtension
            {
                IsColor       = Mode == UIKitPaletteExtensionMode.Color,
                Key           = UIKitPaletteMetadataMap.Get(Id).ResourceKey,
                Scope         = UIKitConstants.PaletteScope,
            };
            return loc.ProvideValue(serviceProvider);
        }

        private sealed class PaletteExtension : BaseLocalizationMarkupExtension
        {
            public PaletteExtension() : base(string.Empty) { }
            public bool IsColor { get; set; }

            protected override object ProvideValue() =>
                ProvideLocalizer<IXamlLocalizer>().GetResource(Key) switch
                {
                    Color color => IsColor ? color : new SolidColorBrush(color).GetAsFrozen(),
                    var value => value
                };

            protected override ILocalizer PrepareLocalizer() => LocalizationManager.GetLocalizer<IXamlLocalizer>(Scope);
        }
    }
}
