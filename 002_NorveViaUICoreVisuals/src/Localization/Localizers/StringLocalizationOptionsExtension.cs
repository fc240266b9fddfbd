/*
 * Normalizes a localization key in place according to the given option.
 */
using NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.UI.Core.Visuals.Localization.Localizers
{
    public static class StringLocalizationOptionsExtension
    {
        public static void AdjustKey(this StringLocalizationOptions options, ref string key)
        {
            Guard.ArgumentIsNotNull(key);

            // Invariant casing keeps results independent of the current culture; e.g. "Title"
            // becomes "title" or "TITLE". Any other option returns the key unchanged.
            key = options switch
            {
                StringLocalizationOptions.KeyToLowercase => key.ToLowerInvariant(),
                StringLocalizationOptions.KeyToUppercase => key.ToUpperInvariant(),
                _ => key
            };
        }
    }
}
