/*
 * Applies a StringLocalizationOptions value to a key in place, changing at most its casing.
 */
namespace NorveVia.UI.Core.Visuals.Localization.Localizers
{
    using System;
    using NorveVia.UI.Framework.Guards;

    public static class StringLocalizationOptionsExtension
    {
        public static void AdjustKey(this StringLocalizationOptions options, ref String key)
        {
            // The guard runs before the switch, so a null key is rejected even when the option
            // leaves keys unchanged.
            Guard.ArgumentIsNotNull(key);

            switch (options)
            {
                case StringLocalizationOptions.KeyToLowercase:
                    // Invariant casing makes the result the same on every thread culture.
                    key = key.ToLowerInvariant();
                    break;
                case StringLocalizationOptions.KeyToUppercase:
                    key = key.ToUpperInvariant();
                    break;
                // None and SupportSubscriptionTerm keep the key as is: "Title" stays "Title",
                // while KeyToLowercase would give "title".
                default:
                    key = key;
                    break;
            }
        }
    }
}
