using System.Collections.Generic;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing
{
    /// <summary>
    /// The cultures whose plural forms the string templates know, grouped by plural rule. Culture
    /// parsing falls back to this list for names the system's culture list lacks.
    /// </summary>
    public static class PluralFormInfoProvider
    {
        private static readonly string[] SupportedCultures =
        {
            // one form
            "ja", "ko", "zh", "zh-hans", "zh-hant", "vi", "th", "id", "ms",
            // singular, plural
            "en", "de", "nl", "sv", "da", "nb", "fi", "et", "el", "hu", "it", "es", "pt", "pt-br", "tr", "bg", "he",
            // singular with zero and one, plural
            "fr", "fr-ca",
            // one, few, many
            "ru", "uk", "be", "pl", "cs", "sk", "lt", "lv", "ro", "hr", "sr", "sl",
            // zero, one, two, few, many, other
            "ar",
        };

        public static IReadOnlyList<string> GetSupportedCulturesList() => SupportedCultures;
    }
}
