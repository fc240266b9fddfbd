/*
 * Choices read by AdjustKey; only the two case options change a key.
 */
namespace NorveVia.UI.Framework.Localization.Localizer.Strings
{
	public enum StringLocalizationOptions
	{
		None = 0,
		KeyToLowercase = 1,
		KeyToUppercase = 2,
		SupportSubscriptionTerm = 3
	}
}
