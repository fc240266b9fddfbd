using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Files
{
    public class FileLocalizer : KeyResourceLocalizerBase, IFileLocalizer
    {
        public FileLocalizer(LocalizerParameters parameters) : base(parameters)
        {
        }

        public byte[] GetFileContent(string key)
        {
            using var stream = GetStream(key);
            if (stream == null)
            {
                return null;
            }

            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }

        /// <summary>
        /// The local path of the file; null for a file that is not on disk (in an archive or an
        /// assembly).
        /// </summary>
        public string GetFilePath(string key)
        {
            var uri = GetUri(key);
            return uri != null && uri.IsFile && File.Exists(uri.LocalPath) ? uri.LocalPath : null;
        }

        public Stream GetFileStream(string key) => GetStream(key);

        public string GetFileText(string key, Encoding encoding)
        {
            using var stream = GetStream(key);
            if (stream == null)
            {
                return null;
            }

            using var reader = new StreamReader(stream, encoding ?? Encoding.UTF8);
            return reader.ReadToEnd();
        }

        public Uri GetFileUri(string key) => GetUri(key);
    }
}
