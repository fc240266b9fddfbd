/*
 * Attached properties that, on an Image, pick the frame of a multi-frame bitmap whose pixel size
 * is closest to a requested icon size and show a copy of it as the Image's Source. A change to
 * either DesiredIconSize or IconSource reruns the same selection. It does nothing unless the
 * target is an Image, the size is non-zero and the source is a BitmapFrame with a decoder.
 * IconSource keeps the full source, while Source receives only the chosen frame.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NorveVia.UI.Framework.UiKit.Windows;

namespace NorveVia.UI.Core.Visuals.Helpers.ImageSourceHelpers
{
    public class BitmapFrameSelectionBehavior : DependencyObject
    {
        /// <summary>
        /// Registered as uint with no explicit default, so it starts at 0, which leaves selection
        /// off.
        /// </summary>
        public static readonly DependencyProperty DesiredIconSizeProperty = DependencyProperty.RegisterAttached("DesiredIconSize", typeof(uint), typeof(BitmapFrameSelectionBehavior), new PropertyMetadata(OnDesiredIconSizeChanged));
        public static readonly DependencyProperty IconSourceProperty = DependencyProperty.RegisterAttached("IconSource", typeof(ImageSource), typeof(BitmapFrameSelectionBehavior), new PropertyMetadata(OnIconSourceChanged));

        public static uint GetDesiredIconSize(DependencyObject obj) => (uint)obj.GetValue(DesiredIconSizeProperty);
        public static void SetDesiredIconSize(DependencyObject obj, uint value) => obj.SetValue(DesiredIconSizeProperty, value);

        private static void OnDesiredIconSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => SetIconSource(d);

        public static ImageSource GetIconSource(DependencyObject obj) => (ImageSource)obj.GetValue(IconSourceProperty);
        public static void SetIconSource(DependencyObject obj, ImageSource value) => obj.SetValue(IconSourceProperty, value);

        private static void OnIconSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => SetIconSource(d);

        private static void SetIconSource(DependencyObject obj)
        {
            if (obj is not Image image)
            {
                return;
            }

            var desiredIconSize = GetDesiredIconSize(image);
            if (desiredIconSize == 0)
            {
                return;
            }

            if (GetIconSource(image) is not BitmapFrame bitmapFrame ||
               bitmapFrame.Decoder == null)
            {
                return;
            }

            // Converts the requested size into the pixel dimensions that frames are compared
            // against.
            double targetWidthInPixels = image.TranslateToDefaultDpiX(desiredIconSize);
            double targetHeightInPixels = image.TranslateToDefaultDpiY(desiredIconSize);

            // Example: for a 32 by 32 target, frames of 16, 32 and 48 pixels score 32, 0 and 32,
            // so 32 wins; if only 16 and 48 existed, their tie would go to the smaller frame by
            // the ThenBy.
            var closestIconSourceFrame = bitmapFrame.Decoder.Frames
                                                    .OrderBy(f => Math.Abs(f.PixelHeight - targetHeightInPixels) + Math.Abs(f.PixelWidth - targetWidthInPixels))
                                                    .ThenBy(f => f.PixelHeight + f.PixelWidth)
                                                    .FirstOrDefault();

            // Null only when the decoder has no frames.
            if (closestIconSourceFrame == null)
            {
                return;
            }

            double dpiX = image.GetCurrentDpiX();
            double dpiY = image.GetCurrentDpiY();

            int stride = closestIconSourceFrame.PixelWidth * closestIconSourceFrame.Format.BitsPerPixel;
            var imageData = new byte[stride * closestIconSourceFrame.PixelHeight];
            closestIconSourceFrame.CopyPixels(imageData, stride, 0);

            image.SnapsToDevicePixels = false;
            // The new bitmap carries the element's current DPI, so the chosen frame's pixels map
            // to device pixels. Setting Source rather than IconSource avoids triggering this
            // selection again.
            image.Source = BitmapSource.Create(closestIconSourceFrame.PixelWidth, closestIconSourceFrame.PixelHeight, dpiX, dpiY, closestIconSourceFrame.Format, closestIconSourceFrame.Palette, imageData, stride);
        }
    }
}
