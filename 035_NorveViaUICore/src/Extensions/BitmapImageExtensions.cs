/*
 * Converts WPF bitmaps to and from Base64 text. Encoding always goes through PNG. Decoding turns
 * Base64 into bytes and then into a frozen BitmapImage, which is read fully while its stream is
 * still open.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace NorveVia.UI.Core.Extensions;
public static class BitmapImageExtensions
{
    public static string ToBase64(this BitmapSource imageData)
    {
        // A null source gives an empty string, not an exception.
        if (imageData is null)
            return string.Empty;

        PngBitmapEncoder encoder = new();
        // The source is passed as both the frame image and its thumbnail.
        encoder.Frames.Add(BitmapFrame.Create(imageData, imageData, new BitmapMetadata(@"png"), null));

        using var memoryStream = new MemoryStream();
        encoder.Save(memoryStream);
        return Convert.ToBase64String(memoryStream.ToArray());
    }

    public static BitmapImage? ToBitmapImage(byte[]? rawImageData)
    {
        if (rawImageData is null || !rawImageData.Any())
            return null;
        using var memoryStream = new MemoryStream(rawImageData);

        BitmapImage image = new();
        image.BeginInit();
        image.StreamSource = memoryStream;
        // OnLoad reads the whole stream during EndInit, so the image stays usable after the using
        // block disposes the MemoryStream on return.
        image.CacheOption = BitmapCacheOption.OnLoad;
        image.EndInit();
        // Freezing makes the image read-only, so it can be used from threads other than the one
        // that created it.
        image.Freeze();

        return image;
    }

    public static BitmapImage? ToBitmapImage(string imageStr)
    {
        if (string.IsNullOrEmpty(imageStr))
            return null;

        // Convert.FromBase64String throws FormatException when the text is not valid Base64.
        var rawData = Convert.FromBase64String(imageStr);
        return ToBitmapImage(rawData);
    }
}
