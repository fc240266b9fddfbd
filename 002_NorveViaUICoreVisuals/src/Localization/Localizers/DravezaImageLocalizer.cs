/*
 * Gives image resources for a scope, asking the localized resource provider first with the scope.
 * It falls back to the standard image localizer whenever the provider returns null. Frames,
 * bitmaps and SVG drawings all follow that same order.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;

namespace NorveVia.UI.Core.Visuals.Localization.Localizers
{
    public sealed class DravezaImageLocalizer
        : DravezaLocalizerBase
        , IImageLocalizer
    {
        private readonly ImageLocalizer _defaultLocalizer;

        public DravezaImageLocalizer(LocalizerParameters parameters)
            : base(parameters.Scope)
        {
            _defaultLocalizer = new ImageLocalizer(parameters);
        }

        public BitmapFrame GetBitmapFrame(string key)
        {
            // The single-key form passes Size.Empty, so both the provider and the fallback get the
            // same size argument through the two-argument overload.
            return GetBitmapFrame(key, Size.Empty);
        }

        public BitmapFrame GetBitmapFrame(string key, Size frameSize)
        {
            BitmapFrame? result = LocalizedResourcesProvider.GetBitmapFrame(key, ScopeInfo.Scope, frameSize);
            result ??= _defaultLocalizer.GetBitmapFrame(key, frameSize);
            return result;
        }

        public BitmapImage GetBitmapImage(string key)
        {
            BitmapImage result = LocalizedResourcesProvider.GetBitmapImage(key, ScopeInfo.Scope);
            result ??= _defaultLocalizer.GetBitmapImage(key);
            return result;
        }

        public DrawingImage GetSvgImage(string key)
        {
            DrawingImage? result = LocalizedResourcesProvider.GetSvgImage(key, ScopeInfo.Scope);
            result ??= _defaultLocalizer.GetSvgImage(key);
            return result;
        }
    }
}
