/*
 * Gives file resources for a scope. Stream and URI requests go first to the localized resource
 * provider for the scope and fall back to the standard file localizer when it returns null.
 * Content, path and text requests go straight to the standard localizer, so overrides apply only
 * to streams and URIs.
 */
using System;
using System.IO;
using System.Text;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Files;

namespace NorveVia.UI.Core.Visuals.Localization.Localizers
{
    public sealed class DravezaFileLocalizer
        : DravezaLocalizerBase
        , IFileLocalizer
    {
        private readonly FileLocalizer _defaultLocalizer;

        public DravezaFileLocalizer(LocalizerParameters parameters)
            : base(parameters.Scope)
        {
            _defaultLocalizer = new FileLocalizer(parameters);
        }

        public byte[] GetFileContent(string key)
        {
            return _defaultLocalizer.GetFileContent(key);
        }

        public string GetFilePath(string key)
        {
            return _defaultLocalizer.GetFilePath(key);
        }

        public Stream GetFileStream(string key)
        {
            Stream result = LocalizedResourcesProvider.GetFileStream(key, ScopeInfo.Scope);
            result ??= _defaultLocalizer.GetFileStream(key);
            return result;
        }

        public string GetFileText(string key, Encoding encoding)
        {
            return _defaultLocalizer.GetFileText(key, encoding);
        }

        public Uri GetFileUri(string key)
        {
            string filePath = LocalizedResourcesProvider.GetFilePath(key, ScopeInfo.Scope);
            // A non-null path from the provider is turned into a Uri directly. Null means no
            // override, and the default URI is used.
            Uri result = filePath != null ? new Uri(filePath) : _defaultLocalizer.GetFileUri(key);
            return result;
        }
    }
}
