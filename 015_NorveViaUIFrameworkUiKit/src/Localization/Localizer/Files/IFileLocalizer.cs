using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Files
{
    /// <summary>
    /// Localized files of one scope, each named by its key.
    /// </summary>
    public interface IFileLocalizer : ILocalizer
    {
        byte[] GetFileContent(string key);

        string GetFilePath(string key);

        Stream GetFileStream(string key);

        string GetFileText(string key, Encoding encoding);

        Uri GetFileUri(string key);

        bool TryGetUri(string key, out Uri uri)
        {
            uri = ContainsKey(key) ? GetFileUri(key) : null;
            return uri != null;
        }

        Uri GetUri(string key) => GetFileUri(key);

        Stream GetStream(string key) => GetFileStream(key);

        string GetText(string key, Encoding encoding) => GetFileText(key, encoding);
    }
}
