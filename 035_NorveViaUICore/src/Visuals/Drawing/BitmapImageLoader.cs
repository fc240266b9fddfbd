/*
 * Turns a file path, a byte array or an icon into a frozen WPF ImageSource. The path and byte
 * overloads open a stream and hand it to CreateAndFreezeImageFromStream. That method decodes the
 * whole image during initialisation, so the stream can be disposed as soon as it returns. A
 * missing path, null bytes or an unsupported format yield null, and freezing makes each result
 * read-only and usable from any thread.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Drawing
{
    public static class BitmapImageLoader
    {
        [SuppressMessage(@"Microsoft.Interoperability", @"CA1416:PlatformCompatibility")]
        public static ImageSource LoadAndFreeze(string imagePath)
        {
            // An empty or nonexistent path returns null before anything is opened.
            if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath))
            {
                return null;
            }

            // The file is opened read-only through LongPathFile and disposed once decoding is
            // done.
            using (var imageFileStream = LongPathFile.Open(imagePath, FileMode.Open, FileAccess.Read))
            {
                return CreateAndFreezeImageFromStream(imageFileStream);
            }
        }

        [SuppressMessage(@"Microsoft.Interoperability", @"CA1416:PlatformCompatibility")]
        public static ImageSource LoadAndFreeze(byte[] imageBlob)
        {
            if (imageBlob == null)
            {
                return null;
            }

            // The stream wraps the array and is opened as non-writable.
            using (var imageFileStream = new MemoryStream(imageBlob, false))
            {
                return CreateAndFreezeImageFromStream(imageFileStream);
            }
        }

        public static ImageSource IconToImageSource(System.Drawing.Icon icon)
        {
            // Builds a bitmap from the icon handle at the icon's full width and height.
            var bitmapSource = Imaging.CreateBitmapSourceFromHIcon(icon.Handle,
                new System.Windows.Int32Rect(0, 0, icon.Width, icon.Height), System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            Guard.Assert(bitmapSource.CanFreeze, $@"{nameof(bitmapSource)}.{nameof(bitmapSource.CanFreeze)}", $@"{nameof(bitmapSource)}.{nameof(bitmapSource.CanFreeze)}");
            bitmapSource.Freeze();

            return bitmapSource;
        }

        [SuppressMessage(@"Microsoft.Interoperability", @"CA1416:PlatformCompatibility")]
        private static BitmapImage CreateAndFreezeImageFromStream(Stream stream)
        {
            var image = new BitmapImage();
            try
            {
                image.BeginInit();
                // With OnLoad, the whole image is read during EndInit, which is why the caller may
                // dispose the stream right after this returns.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                Guard.Assert(image.CanFreeze, $@"{nameof(image)}.{nameof(image.CanFreeze)}", $@"{nameof(image)}.{nameof(image.CanFreeze)}");
                image.Freeze();
            }
            catch (NotSupportedException e)
            {
                e.TraceExceptionSuppressed();
                return null;
            }

            return image;
        }
    }
}
