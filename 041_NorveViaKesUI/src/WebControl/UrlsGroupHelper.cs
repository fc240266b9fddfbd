using System.Globalization;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.WebControl
{
	/// <summary>
	/// Helper class which helps to recognize references to the urls gourps.
	/// </summary>

	public static class UrlsGroupHelper
	{
		/// <summary>
		/// Recognizes reference to urls group.
		/// </summary>
		public static bool IsGroupName(string url)
		{
			Guard.ArgumentIsNotNull(url, nameof(url));

			// Both checks use culture-sensitive comparison; a text like "[a]" counts as a group
			// reference.
			var nameStartsWithPrefix = url.StartsWith(WebControlConstants.UrlGroupPrefix);
			var nameEndsWithSuffix = url.EndsWith(WebControlConstants.UrlGroupSuffix);
			return nameStartsWithPrefix && nameEndsWithSuffix;
		}

		/// <summary>
		/// Extracts name of urls group from reference.
		/// </summary>
		public static string ExtractGroupName(string url)
		{
			// Assumes the text already passed IsGroupName; "[abc]" yields "abc", and a text
			// shorter than prefix plus suffix throws.
			Guard.ArgumentIsNotNull(url, nameof(url));

			return url.Substring(WebControlConstants.UrlGroupPrefix.Length,
				url.Length - WebControlConstants.UrlGroupPrefix.Length - WebControlConstants.UrlGroupSuffix.Length);
		}

		/// <summary>
		/// Creates reference to urls group.
		/// </summary>
		public static string FormatGroupName(string groupName)
		{
			// Whitespace-only names are rejected, so a formatted reference never wraps an empty
			// name.
			Guard.ArgumentIsNotNullOrWhiteSpace(groupName, nameof(groupName));

			return string.Format(CultureInfo.InvariantCulture, WebControlConstants.UrlGroupFormat, groupName);
		}
	}
}
