namespace NorveVia.UI.Core.Visuals.Converters.StringConverters
{
    /// <summary>
    /// Masks a site address so that the site cannot be named from it.
    /// </summary>
    public static class MaskedUrlConverter
    {
        private const char MaskChar = '*';

        public enum MaskMode
        {
            /// <summary>
            /// The site name keeps its first character and its top-level domain: "example.com" gives "e******.com".
            /// </summary>
            WithDomain
        }

        /// <summary>
        /// Null or empty input is returned as it is.
        /// </summary>
        public static string Convert(string url, MaskMode mode)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }

            var domainStart = url.LastIndexOf('.');
            var name = domainStart > 0 ? url.Substring(0, domainStart) : url;
            var domain = domainStart > 0 ? url.Substring(domainStart) : string.Empty;

            return name.Substring(0, 1) + new string(MaskChar, name.Length - 1) + domain;
        }
    }
}
