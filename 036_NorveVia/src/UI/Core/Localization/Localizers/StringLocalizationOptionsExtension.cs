/*
 * Changes the case of a localization key in place, using invariant-culture lowercase or uppercase
 * as the options value asks. Any other value leaves the key as it is.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Localization.Localizers
{
    public static class StringLocalizationOptionsExtension
    {
        public static void AdjustKey(this StringLocalizationOptions options, ref string key)
        {
            // A null key fails this guard even when no case change would be applied.
            Guard.ArgumentIsNotNull(key);
            switch(options)
            {
                case StringLocalizationOptions.KeyToLowercase: key = key.ToLowerInvariant();
                    break;
                case StringLocalizationOptions.KeyToUppercase: key = key.ToUpperInvariant();
                    break;
                default: break;
            }
        }
    }
}
