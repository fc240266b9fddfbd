/*
 * Rewrites a key in place through ref, to lowercase or uppercase with the invariant culture. None,
 * SupportSubscriptionTerm and any other value leave the key unchanged.
 */
namespace NorveVia.UI.Framework.Localization.Localizer.Strings
{
	using Guards;

	public static class StringLocalizationOptionsExtension
	{
		public static void AdjustKey(this StringLocalizationOptions options, ref string key)
		{
			Guard.ArgumentIsNotNull(key, null, nameof(key));

			switch (options)
			{
				case StringLocalizationOptions.KeyToLowercase:
				{
					key = key.ToLowerInvariant();
					break;
				}
				case StringLocalizationOptions.KeyToUppercase:
				{
					key = key.ToUpperInvariant();
					break;
				}
			}
		}
	}
}
