using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SharpVectors.Converters;
using SharpVectors.Renderers.Wpf;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Images
{
    /// <summary>
    /// Decodes the image resources of a scope: bitmaps with WPF's decoders, SVG with the SVG
    /// reader. Each image is decoded fully on load and frozen, so it may be shared.
    /// </summary>
    public class ImageLocalizer : KeyResourceLocalizerBase, IImageLocalizer
    {
        public ImageLocalizer(LocalizerParameters parameters) : base(parameters)
        {
        }

        public BitmapFrame GetBitmapFrame(string key) => GetBitmapFrame(key, Size.Empty);

        /// <summary>
        /// The frame whose size is nearest to frameSize (for an icon with several sizes); the first
        /// frame when frameSize is empty.
        /// </summary>
        public BitmapFrame GetBitmapFrame(string key, Size frameSize)
        {
            using var stream = GetStream(key);
            if (stream == null)
            {
                return null;
            }

            var decoder = BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            var frame = frameSize.IsEmpty
                ? decoder.Frames[0]
                : decoder.Frames.OrderBy(f => Math.Abs(f.PixelWidth - frameSize.Width) + Math.Abs(f.PixelHeight - frameSize.Height)).First();
            frame.Freeze();
            return frame;
        }

        public BitmapImage GetBitmapImage(string key)
        {
            using var stream = GetStream(key);
            if (stream == null)
            {
                return null;
            }

            var image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = stream;
            image.EndInit();
            image.Freeze();
            return image;
        }

        public DrawingImage GetSvgImage(string key)
        {
            using var stream = GetStream(key);
            if (stream == null)
            {
                return null;
            }

            using var reader = new FileSvgReader(new WpfDrawingSettings(), false);
            var image = new DrawingImage(reader.Read(stream));
            image.Freeze();
            return image;
        }
    }
}
