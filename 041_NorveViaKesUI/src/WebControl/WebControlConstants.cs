namespace NorveVia.Kes.UI.WebControl
{
	/// <summary>
	/// The prefix and suffix here must match what UrlsGroupHelper parses and what UrlsSerializer
	/// writes as group headers.
	/// </summary>
	public static class WebControlConstants
	{
		/// <summary>
		/// Prefix of group name.
		/// </summary>
		public static readonly string UrlGroupPrefix = "[";

		/// <summary>
		/// Suffix of group name.
		/// </summary>
		public static readonly string UrlGroupSuffix = "]";

		/// <summary>
		/// Format of group name.
		/// </summary>
		public static readonly string UrlGroupFormat = UrlGroupPrefix + "{0}" + UrlGroupSuffix;

		/// <summary>
		/// Localization context.
		/// </summary>
		public static readonly string LocalizationScope = "WebControl";
	}
}
