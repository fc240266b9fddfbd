using System.Text.RegularExpressions;

namespace NorveVia.UI.Core.Validation.Url;

internal sealed class UrlCheckerFactory
{
    /// <summary>
    /// Maps each protocol flag to the scheme text that is compared, case-insensitively, with the
    /// parsed Uri.Scheme.
    /// </summary>
    private static readonly Dictionary<NetworkProtocol, string> _networkProtocolToUriScheme = new()
    {
        [NetworkProtocol.Http] = Uri.UriSchemeHttp,
        [NetworkProtocol.Https] = Uri.UriSchemeHttps,
        [NetworkProtocol.Ftp] = Uri.UriSchemeFtp,
        [NetworkProtocol.Ftps] = "ftps",
        [NetworkProtocol.Sftp] = "sftp",
        [NetworkProtocol.Ssh] = "ssh",
        [NetworkProtocol.Telnet] = "telnet",
        [NetworkProtocol.File] = Uri.UriSchemeFile
    };

    /// <summary>
    /// Stands in for an odd leftover mask symbol so the url still parses.
    /// </summary>
    private const string MaskReplacement = "a";

    public Func<string, bool, string?, bool, UrlValidationError> UrlChecker = (url, isProtocolMaybeUnspecified, allowedMask, disallowParameters) =>
    {
        if (url.IsNullOrWhiteSpace()) return UrlValidationError.EmptyUrl;

        var result = IsUrlCorrected(url, allowedMask, isProtocolMaybeUnspecified, disallowParameters, out _);

        // A query-string rejection means the url parsed, so it is returned as is; any other
        // failure gets one bracketed retry, whose result is final.
        if (result == UrlValidationError.Ok || result == UrlValidationError.PresentUnexpectedParameters) return result;

        // for many cases IPv6 url not correct. https://en.wikipedia.org/wiki/IPv6_address#Literal_IPv6_addresses_in_network_resource_identifiers
        return IsUrlCorrected(EscapeIpV6Address(url), allowedMask, isProtocolMaybeUnspecified, disallowParameters, out _);
    };

    public Func<string, NetworkProtocol[], bool, string?, bool, UrlValidationError> DomainSupportProtocolsChecker = (url, protocols, isProtocolMaybeUnspecified, allowedMask, disallowParameters) =>
    {
        // Without a scheme the normalized url would carry the prepended 'http', so the scheme
        // check is skipped and passes for any requested protocols.
        if (isProtocolMaybeUnspecified && IsProtocolNotSpecified(url)) return UrlValidationError.Ok;

        var urlValidationResult = IsUrlCorrected(url, allowedMask, isProtocolMaybeUnspecified, disallowParameters, out var uri);
        // Relies on UrlChecker having run first in the same validator, with the same bracketed
        // IPv6 retry.
        if (urlValidationResult != UrlValidationError.Ok)
            urlValidationResult = IsUrlCorrected(EscapeIpV6Address(url), allowedMask, isProtocolMaybeUnspecified, disallowParameters, out uri);
        Guard.Assert(urlValidationResult == UrlValidationError.Ok);

        foreach (var receivedProtocol in protocols)
        foreach (var pair in _networkProtocolToUriScheme.Where(pair => receivedProtocol.HasFlag(pair.Key)))
            if (uri.Scheme.Equals(pair.Value, StringComparison.OrdinalIgnoreCase))
                return UrlValidationError.Ok;

        return UrlValidationError.InvalidProtocol;
    };

    private static UrlValidationError IsUrlCorrected(string url, string? allowedMask, bool isProtocolMaybeUnspecified, bool disallowParameters, out Uri uri)
    {
        UnmaskUrl(allowedMask, ref url);
        AppendAnyProtocolIfNotSpecified(isProtocolMaybeUnspecified, ref url);

        if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
            url = Uri.EscapeUriString(url); // this is safety repeat

        if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            return UrlValidationError.InvalidFormat;

        // Parameters are judged from the parsed Uri's query, so this result means the url itself
        // parsed.
        if (disallowParameters && uri.Query.Length > 0) return UrlValidationError.PresentUnexpectedParameters;
        return UrlValidationError.Ok;
    }

    /// <summary>
    ///     Replaces runs of the allowed mask symbol in <paramref name="url"/> so that the url can be parsed:
    ///     every pair of mask symbols collapses into one, an odd leftover becomes a plain letter.
    /// </summary>
    private static void UnmaskUrl(string? allowedMask, ref string url)
    {
        if (allowedMask != null && url.Contains(allowedMask))
        {
            // With the default '*' the pattern is '\*+', matching each run of mask symbols.
            var toUnmaskPattern = @"\" + allowedMask + "+";

            var maskEvaluator =
                new MatchEvaluator(match => ReplaceMaskSymbols(match, MaskReplacement));

            url = Regex.Replace(url, toUnmaskPattern, maskEvaluator);
        }
    }

    private static void AppendAnyProtocolIfNotSpecified(bool isProtocolMaybeUnspecified, ref string url)
    {
        if (isProtocolMaybeUnspecified && IsProtocolNotSpecified(url))
            url = Uri.UriSchemeHttp + Uri.SchemeDelimiter + url;
    }

    private static bool IsProtocolNotSpecified(string url)
    {
        return !url.Contains(Uri.SchemeDelimiter);
    }

    private static string ReplaceMaskSymbols(Match match, string maskReplacement)
    {
        // Keeps half the run, rounded down, and adds the letter for an odd count: '*' gives 'a',
        // '**' gives '*', '***' gives '*a'.
        var sb = new System.Text.StringBuilder(match.Value[..(match.Length / 2)]);
        if (match.Length % 2 != 0) sb.Append(maskReplacement);
        return sb.ToString();
    }

    private static string EscapeIpV6Address(string address)
    {
        // A slash at the start of the address counts as no slash, so the whole address is bracketed.
        var start = address.IndexOf(Uri.SchemeDelimiter, StringComparison.Ordinal);
        // Brackets go right after '://', or at index 0 when there is none.
        start = start < 0 ? 0 : start + Uri.SchemeDelimiter.Length;
        return address.IndexOf('/', start) switch
        {
            var slash when slash > start => address.Insert(slash, "]").Insert(start, "["),
            var _ => address.Insert(start, "[") + "]",
        };
    }
}
