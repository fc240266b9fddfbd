/*
 * Static helpers that take the part of an absolute URL after its scheme and compare URLs
 * case-insensitively, with optional percent-encoding normalization. IsEncodedUrl decides encoding
 * by checking whether the string, with its scheme removed, is a well-formed URI. GetPage and
 * GetEncodedUrl build on that check.
 */
using System;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Urls
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "UnusedType.Global")]
	public class WebsiteUrlHelpers
    {
		public static Option<string> GetPage(string url)
		{

            url = url.TrimStart(' ');
            url = url.TrimEnd(' ');

			if (string.IsNullOrWhiteSpace(url) || !Uri.TryCreate(url, UriKind.Absolute, out var uri)
                || !url.StartsWith(uri.Scheme + Uri.SchemeDelimiter + uri.Host))
            {
                return Option.None<string>();
            }

			bool isEncoded = IsEncodedUrl(url);
			UriFormat format = isEncoded ? UriFormat.UriEscaped : UriFormat.Unescaped;
			const UriComponents components = UriComponents.UserInfo | UriComponents.Host | UriComponents.Port | UriComponents.Path | UriComponents.Query | UriComponents.Fragment;
			string page = uri.GetComponents(components, format);
            
            return Option.Some(page);
        }

		public static bool AreEqualUrls(string url1, string url2)
        {
            if (url1 == null && url2 == null)
                return true;

            if (url1 == null || url2 == null)
                return false;

            // The comparison follows the current culture's case rules.
            return string.Equals(url1, url2, StringComparison.CurrentCultureIgnoreCase);
        }

		public static bool IsEncodedUrl(string url)
     	{
         	Guard.ArgumentIsNotNull(url, nameof(url));

         	url = DeleteScheme(url);

	     	return Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute);
     	}

     	public static string GetEncodedUrl(string url)
     	{
         	Guard.ArgumentIsNotNull(url, nameof(url));

         	var unescapedUrl = Uri.UnescapeDataString(url);

         	// When the decoded text is already well formed, the original string is returned
         	// unchanged. Otherwise the decoded text is escaped again.
         	return IsEncodedUrl(unescapedUrl) ? url : Uri.EscapeUriString(unescapedUrl);
    	}

     	public static bool AreEqualEncodedUrls(string url1, string url2)
     	{
         	Guard.ArgumentIsNotNull(url1, nameof(url1));
         	Guard.ArgumentIsNotNull(url2, nameof(url2));

         	var encodedUrl1 = GetEncodedUrl(url1);
         	var encodedUrl2 = GetEncodedUrl(url2);

         	return AreEqualUrls(encodedUrl1, encodedUrl2);
     	}

     	private static string DeleteScheme(string url)
     	{
         	Guard.ArgumentIsNotNull(url, nameof(url));
              
         	var schemeIndex = url.IndexOf(Uri.SchemeDelimiter, StringComparison.CurrentCultureIgnoreCase);
         	if (schemeIndex < 0)
             	return url;

         	// The removal covers everything up to and including "://".
         	return url.Remove(0, schemeIndex + Uri.SchemeDelimiter.Length);
     	}
    }
}
