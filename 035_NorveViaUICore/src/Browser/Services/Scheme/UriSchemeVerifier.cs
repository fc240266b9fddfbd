namespace NorveVia.UI.Core.Browser.Services.Scheme {
    using System;

    /// <summary>
    /// Default implementation of uri scheme verifier
    /// </summary>
    public sealed class UriSchemeVerifier : IUriSchemeVerifier {
        /// <summary>
        /// Only the exact value of Uri.UriSchemeHttp is rejected. Every other scheme passes,
        /// including https and file.
        /// </summary>
        public bool IsSchemeAllowed(string scheme) => scheme != Uri.UriSchemeHttp;
    }
}
