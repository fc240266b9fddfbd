/*
 * Acts as the listener that a native favicon downloader calls back into for one domain.
 * OnChooseFavicon picks the first candidate whose MIME type or URL extension is in the accepted
 * lists. After a download, OnDownloadComplete decodes the bytes into a frozen image and hands it
 * to the success callback. Undecodable data and download errors are only logged, so the callback
 * runs only when an image was produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Visuals.Drawing;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Common.Drawing.Favicon
{
    public sealed class FaviconRetriever : IFaviconDownloadListener, IUnknownInterface
    {
        public FaviconRetriever(string domain, Action<ImageSource> onSuccess)
        {
            Guard.ArgumentIsNotNull(onSuccess, nameof(onSuccess));

            _domain = domain;
            _onSuccess = onSuccess;
        }

        /// <summary>
        /// No other interface is offered: any call logs an error and throws
        /// NotImplementedException.
        /// </summary>
        public T QueryInterface<T>()
        {
            Trace.TraceError("FaviconRetriever.QueryInterface called");
            throw new NotImplementedException();
        }

        public bool OnDownloadComplete(FaviconDescription faviconDescription, IList<byte> favicon)
        {
            Trace.TraceInformation($"OnDownloadComplete Domain: {_domain} {ToString(faviconDescription)}");

            var imageSource = Convert(favicon);
            // A null result means the bytes could not be decoded. The callback is skipped, but
            // true is still returned, as on success.
            if (imageSource == null)
            {
                Trace.TraceWarning($"OnDownloadComplete Could not parse favicon blob, length = {favicon.Count}");
                return true;
            }

            Trace.TraceInformation($"Converted favicon size {imageSource.Width}x{imageSource.Height}");
            _onSuccess(imageSource);

            return true;
        }

        public bool OnChooseFavicon(IList<FaviconDescription> descriptions, ref FaviconDescription chosenFavicon)
        {
            Trace.TraceInformation($"ChooseFavicon Count: {descriptions.Count}");

            var description = descriptions.FirstOrDefault(IsSuitable);
            if (description == null)
            {
                Trace.TraceWarning($"No suitable favicon among {string.Join("||", descriptions.Select(ToString))}");
                // When no candidate matches, this returns false and leaves chosenFavicon as it was
                // passed in.
                return false;
            }

            Trace.TraceInformation($"ChooseFavicon {ToString(description)}");

            chosenFavicon = description;
            return true;
        }

        public bool OnDownloadError(int errorCode)
        {
            Trace.TraceWarning($"Could not download favicon Domain: {_domain} ErrorCode: {errorCode}");
            return true;
        }

        /// <summary>
        /// FaviconRetrieverService sets this from the downloader's return value once the queued
        /// request runs, and it stays null until then.
        /// </summary>
        public ICancellable Cancellation { get; set; }

        private static ImageSource Convert(IList<byte> imageBlob) => BitmapImageLoader.LoadAndFreeze(imageBlob.ToArray());

        /// <summary>
        /// MIME types match ignoring case, but extensions must match exactly. Taking
        /// RightmostAfter('.') as the text after the last dot, a URL ending in favicon.ico?v=2
        /// gives ico?v=2, and splitting on '?' leaves ico.
        /// </summary>
        private static bool IsSuitable(FaviconDescription description) =>
            PossibleMimeTypes.Contains(description.MimeType, StringComparer.OrdinalIgnoreCase) ||
            PossibleExtensions.Contains(description.Url.RightmostAfter('.').Split('?')[0]);

        /// <summary>
        /// The size text is appended only when the optional Size holds a value.
        /// </summary>
        private static string ToString(FaviconDescription description) => 
            $"Url: {description.Url} Mime: {description.MimeType}" + description.Size.Lift(s => $"Size {s.Width}x{s.Height}").GetStringOrEmpty();

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Common");

        private static readonly string[] PossibleMimeTypes = { "image/png", "image/x-icon", "image/ico", "image/jpg" };
        private static readonly string[] PossibleExtensions = { "ico", "png", "jpg", "jpeg" };

        private readonly string _domain;
        private readonly Action<ImageSource> _onSuccess;
    }
}
