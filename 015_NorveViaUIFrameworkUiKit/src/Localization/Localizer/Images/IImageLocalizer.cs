using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Images
{
    /// <summary>
    /// Localized images of one scope, each named by its key.
    /// </summary>
    public interface IImageLocalizer : ILocalizer
    {
        BitmapFrame GetBitmapFrame(string key);

        BitmapFrame GetBitmapFrame(string key, Size frameSize);

        BitmapImage GetBitmapImage(string key);

        DrawingImage GetSvgImage(string key);

        bool TryGetUri(string key, out Uri uri)
        {
            uri = null;
            return false;
        }

        Uri GetUri(string key) => throw new NotSupportedException();

        Stream GetStream(string key) => throw new NotSupportedException();
    }
}
