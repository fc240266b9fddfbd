/*
 * Extracts the host part from URL text typed by a user, and copes with missing schemes, bare IPv6
 * addresses and '*' wildcards. GetHost rejects blank input and text that parses as an IP mask. It
 * swaps runs of '*' for a token that Uri accepts. It then tries the text as an absolute URI, and
 * failing that with an http scheme in front, first as typed and then bracketed as IPv6. In the
 * host it extracts, the token is turned back into '*' and any IPv6 brackets are removed.
 */
namespace NorveVia.Platform.UI.Extensions
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using System.Text.RegularExpressions;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.UI.Services.Network;
    using NorveVia.UI.Core;
    using NorveVia.UI.Framework.Eka.Optional;
    using Option = NorveVia.UI.Framework.Eka.Optional.Option;

    public static class UrlExtensions
    {
        private const string MaskSymbol = "*";

        private const string MaskPattern = @"\*+";

        private const string MaskReplacement = "a";

        public static NorveVia.UI.Framework.Eka.Optional.Option<string> GetHost(this string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return Option.None<string>();
            }

            url = url.Trim();

            bool urlIsMasked;
            string maskReplacement;
            // Text that is itself an IP mask yields no host.
            if (IsValidIpMask(url))
            {
                return Option.None<string>();
            }

            (urlIsMasked, url, maskReplacement) = TryUnmaskUrl(url, true);

            // Text such as host:port can parse as an absolute URI whose scheme is the host.
            // Requiring the scheme followed by :// sends such text on to the attempts with http in
            // front.
            if (Uri.TryCreate(url, UriKind.Absolute, out var fullUri) &&
                url.StartsWith($"{fullUri.Scheme}{Uri.SchemeDelimiter}"))
            {
                var host = fullUri.Host;
                if (urlIsMasked)
                {
                    host = RestoreMaskedUrl(host, maskReplacement);
                }

                // Uri.Host keeps the square brackets of an IPv6 address, so they are removed here.
                return Option.Some(UnescapeIpV6Address(host));
            }

            // The attempt as typed comes first, so a bracketed IPv6 form is tried only when the
            // plain one fails to parse.
            return TryGetHost(url, false, urlIsMasked, maskReplacement, out var result)
                ? Option.Some(result)
                : TryGetHost(url, true, urlIsMasked, maskReplacement, out result)
                    ? Option.Some(result)
                    : Option.None<string>();
        }

        public static NorveVia.UI.Framework.Eka.Optional.Option<string> GetHostWithoutWww(this string url) =>
            url.GetHost() is var host && host is { HasValue: true, Value: [ ..] shost } &&
            host.Value.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ?
                Option.Some(shost[4..]) : host;

        /// <summary>
        /// Brackets only the part before the first slash, so "::1/path" becomes "[::1]/path".
        /// Without a slash the whole text is wrapped.
        /// </summary>
        private static string EscapeIpV6Address(string address)
        {
            int slashPos = address.IndexOf($"/");
            if (slashPos > 0)
            {
                return address.Insert(0, "[").ReplaceFirst($"/", "]/");
            }

            return $"[{address}]";
        }

        private static string UnescapeIpV6Address(string address) =>
            address.ReplaceFirst($"[", "").ReplaceFirst($"]", "");

        private static bool IsValidIpMask(string urlMask)
        {
            IpMask mask = new IpMask();
            return NorveVia.Platform.UI.Services.Network.IpAddressExtensions.ParseMask(mask, urlMask, false);
        }

        /// <summary>
        /// Returns the masked flag, the rewritten text and the token. Text without '*' comes back
        /// unchanged, with an empty token.
        /// </summary>
        private static (bool, string, string) TryUnmaskUrl(string url, bool useUniqueMaskReplacement = false)
        {
            if (!url.Contains(MaskSymbol))
            {
                return (false, url, string.Empty);
            }

            string maskReplacement = useUniqueMaskReplacement ?
                GetUniqueMaskReplacement(url) : MaskReplacement;

            MatchEvaluator newUrlDelegate = match => ReplaceMaskSymbols(match, maskReplacement);

            url = Regex.Replace(url, MaskPattern, newUrlDelegate);

            return (true, url, maskReplacement);
        }

        private static string RestoreMaskedUrl(string url, string maskReplacement) =>
            url.Replace(maskReplacement, MaskSymbol);

        /// <summary>
        /// Tries "a0", "a1" and so on until it finds one that does not occur in the text in any
        /// letter case, since Uri.Host is lowercased. Example: "a0.*.com" gets "a1".
        /// </summary>
        private static string GetUniqueMaskReplacement(string url)
        {
            int step = 0;
            while (true)
            {
                var triedReplacement = $"{MaskReplacement}{step}";
                if (url.IndexOf(triedReplacement, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    return triedReplacement;
                }

                step++;
            }
        }

        /// <summary>
        /// A run of n stars becomes n/2 literal stars, followed by the token when n is odd. So "*"
        /// becomes the token, "**" becomes "*", and "***" becomes "*" plus the token.
        /// </summary>
        private static string ReplaceMaskSymbols(Match match, string maskReplacement)
        {
            var sb = new StringBuilder(match.Value[..(match.Length / 2)]);
            if (match.Length % 2 != 0)
            {
                sb.Append(maskReplacement);
            }

            return sb.ToString();
        }

        private static bool TryGetHost(string url, bool treatAsIpV6Address, bool isUnmasked, string maskReplacement, out string? host)
        {
            host = null;
            if (treatAsIpV6Address)
            {
                url = EscapeIpV6Address(url);
            }

            var urlWithScheme = $"{Uri.UriSchemeHttp}{Uri.SchemeDelimiter}{url}";

            if (Uri.TryCreate(urlWithScheme, UriKind.Absolute, out var schemedUri))
            {
                host = schemedUri.Host;

                if (isUnmasked)
                {
                    host = RestoreMaskedUrl(host, maskReplacement);
                }

                if (treatAsIpV6Address)
                {
                    host = UnescapeIpV6Address(host);
                }

                return true;
            }

            return false;
        }
    }
}
