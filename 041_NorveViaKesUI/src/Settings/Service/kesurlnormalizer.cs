/*
 * Wraps an injected URL normalizer. Each mask is trimmed before it is normalized, and each call
 * writes a trace line to the WebControl component tracer. The line records the original mask, the
 * normalized output and the result code.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.NetworkServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Settings.Service
{
    public sealed class KesUrlNormalizer
    {
        #region Fields
        
        private readonly IUrlNormalizer _urlNormalizer;

        #endregion

        #region Constructors / Destructors

        public KesUrlNormalizer(IUrlNormalizer urlNormalizer)
        {
            _urlNormalizer = Guard.EnsureArgumentIsNotNull(urlNormalizer);
        }

        #endregion

        #region Non-public static properties

        private static ComponentTracer _tracer { get; } = ComponentTracer.Get("WebControl");

        #endregion

        #region Public non-static methods

        public ResultCode NormalizeUrlMask(string urlMask, string charsToPreserve, NormalizeMode mode, ref string normalizedUrl)
        {
            // urlMask must not be null, because Trim is called on it. The trace on the next line
            // logs the untrimmed original next to the value written into normalizedUrl.
            var result = _urlNormalizer.NormalizeUrlMask(urlMask.Trim(), charsToPreserve, mode, ref normalizedUrl);
            _tracer.TraceInformation($"Normalize url mask. Original url: '{urlMask}', normalized url: '{normalizedUrl}'. Normalize result: {result}");
            return result;
        }

        #endregion
    }
}
