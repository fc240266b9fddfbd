/*
 * Declares key-handling option flags and a string localizer that can report whether a key exists.
 */
using JetBrains.Annotations;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Core.Visuals.Localization.Localizers
{
	public enum StringLocalizationOptions
	{
		None = 0,
		KeyToLowercase = 1 << 0,
		KeyToUppercase = 1 << 1,
		/// <summary>
		/// Three is the bitwise OR of 1 and 2, so a flag test for either case option also matches
		/// this value.
		/// </summary>
		SupportSubscriptionTerm = 3
	}

	public interface IKisStringLocalizer :
		IStringLocalizer,
		ILocalizer
	{
		/// <summary>
		/// The key must not be null.
		/// </summary>
		bool ContainsKey(
			[NotNull]
			string key,
			bool shouldSupportSubscriptionTerm);
	}
}
