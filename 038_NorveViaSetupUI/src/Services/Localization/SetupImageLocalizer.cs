/*
 * Serves images by first looking for the key as a loose file under each of the backend's resource
 * directories and falling back to the framework ImageLocalizer when no such file exists. Each
 * getter opens the file through GetStream, decodes it fully, and disposes the stream. Bitmaps are
 * then frozen when possible, which makes them immutable and usable from other threads. SVG files
 * are rendered into a DrawingImage. Key enumeration and URI lookup are not supported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;
using SharpVectors.Converters;
using SharpVectors.Renderers.Wpf;

namespace NorveVia.Setup.UI.Services.Localization
{
    internal class SetupImageLocalizer : IImageLocalizer
    {
        private readonly IBackendSupport _support;
        /// <summary>
        /// Fallback for keys with no file on disk; it is built from the same parameters, so both
        /// localizers share one scope.
        /// </summary>
        private readonly ImageLocalizer _defaultLocalizer;

        internal SetupImageLocalizer(IBackendSupport services, LocalizerParameters parameters)
        {
            Guard.ArgumentIsNotNull(services, nameof(services));
            Guard.ArgumentIsNotNull(parameters, nameof(parameters));

            _support = services;
            _defaultLocalizer = new ImageLocalizer(parameters);
            ScopeInfo = parameters.Scope;
        }

        public ScopeMetainfo ScopeInfo { get; }

        /// <summary>
        /// Only the fallback has a cache to clear; file lookups re-read the disk on every call.
        /// </summary>
        public void ResetCache() => _defaultLocalizer.ResetCache();

        public IList<string> GetKeys() => throw new NotSupportedException();

        public Uri GetUri(string key) => throw new NotSupportedException();

        /// <summary>
        /// Opens and immediately disposes a stream just to test for the file; a file on disk
        /// answers true without consulting the fallback.
        /// </summary>
        public bool ContainsKey(string key)
        {
            using (var stream = GetStream(key))
            {
                if (stream != null)
                {
                    return true;
                }
            }
            return _defaultLocalizer.ContainsKey(key);
        }

        public BitmapFrame GetBitmapFrame(string key)
        {
            return GetBitmapFrame(key, Size.Empty);
        }

        /// <summary>
        /// frameSize reaches only the fallback; frames decoded from a file keep their native size.
        /// </summary>
        public BitmapFrame GetBitmapFrame(string key, Size frameSize)
        {
            using (var stream = GetStream(key))
            {
                if (stream != null)
                {
                    // OnLoad decodes all pixels now, which is required because the using block
                    // closes the stream before the frame is used.
                    var bitmapFrame = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);

                    if (bitmapFrame.CanFreeze)
                    {
                        bitmapFrame.Freeze();
                    }

                    return bitmapFrame;
                }
            }
            return _defaultLocalizer.GetBitmapFrame(key, frameSize);
        }

        public BitmapImage GetBitmapImage(string key)
        {
            using (var stream = GetStream(key))
            {
                if (stream != null)
                {
                    var img = new BitmapImage();
                    img.BeginInit();
                    // OnLoad is required here as well, since the stream is disposed right after
                    // EndInit returns.
                    img.CacheOption = BitmapCacheOption.OnLoad;
                    img.StreamSource = stream;
                    img.EndInit();

                    if (img.CanFreeze)
                    {
                        img.Freeze();
                    }

                    return img;
                }
            }
            return _defaultLocalizer.GetBitmapImage(key);
        }

        public DrawingImage GetSvgImage(string key)
        {
            using (var stream = GetStream(key))
            {
                if (stream != null)
                {
                    var wpfSettings = new WpfDrawingSettings
                    {
                        EnsureViewboxSize = true,
                    };
                    using (var reader = new FileSvgReader(wpfSettings, false))
                    {
                        // The stream is read completely before both usings end; the resulting
                        // drawing is not frozen.
                        var drawingGroup = reader.Read(stream);
                        return new DrawingImage(drawingGroup);
                    }
                }
            }
            return _defaultLocalizer.GetSvgImage(key);
        }

        /// <summary>
        /// Searches directories in the order GetResourcesPaths returns them, and the first existing
        /// file wins. For example, with paths A and B and key img\x.png, A\img\x.png is checked
        /// before B\img\x.png. A rooted key makes Path.Combine return the key itself. GetFullPath
        /// resolves ".." segments before the existence test. Returns null for a null or empty key
        /// or when nothing matches; otherwise the caller owns and must dispose the stream.
        /// FileShare.ReadWrite lets the file be opened while other processes have it open for
        /// writing.
        /// </summary>
        public Stream GetStream(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            var fullPath = _support.GetResourcesPaths()
                .Select(p => Path.Combine(p, key))
                .Select(Path.GetFullPath)
                .Where(File.Exists)
                .FirstOrDefault();
            return fullPath == null
                ? null
                : new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }
    }
}
