using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Windows.Markup;

namespace NorveVia.UI.Framework.UiKit.Localization
{
    /// <summary>
    /// A localization's culture. The full name may carry a tail after the culture name, such as a
    /// brand ("en-US-brand"): the culture is the longest leading part that names a known culture.
    /// </summary>
    public sealed class LocalizationCultureInfo
    {
        public LocalizationCultureInfo(string fullLocalization)
        {
            FullLocalization = string.IsNullOrWhiteSpace(fullLocalization) ? CultureInfo.InvariantCulture.Name : fullLocalization;
            CultureInfo = FindCulture(FullLocalization);
            Culture = CultureInfo.Name;
        }

        public LocalizationCultureInfo(CultureInfo culture)
        {
            CultureInfo = culture ?? CultureInfo.InvariantCulture;
            FullLocalization = Culture = CultureInfo.Name;
        }

        /// <summary>
        /// The name as given, tail included.
        /// </summary>
        public string FullLocalization { get; }

        /// <summary>
        /// The culture name, such as "en-US".
        /// </summary>
        public string Culture { get; }

        public CultureInfo CultureInfo { get; }

        /// <summary>
        /// The region part of the culture in lower case, such as "us"; empty for a neutral culture.
        /// </summary>
        public string Region
        {
            get
            {
                var dash = Culture.LastIndexOf('-');
                return dash < 0 ? string.Empty : Culture.Substring(dash + 1).ToLowerInvariant();
            }
        }

        public string LanguageTag => CultureInfo.IetfLanguageTag;

        public XmlLanguage XmlLanguage => XmlLanguage.GetLanguage(LanguageTag);

        /// <summary>
        /// The language of the invariant culture.
        /// </summary>
        public static XmlLanguage InvariantXmlLanguage => XmlLanguage.GetLanguage(CultureInfo.InvariantCulture.IetfLanguageTag);

        /// <summary>
        /// The folders to look in, most specific first: the full name, the culture and its parents,
        /// then "neutral".
        /// </summary>
        public IEnumerable<string> GetLookupCultures()
        {
            var result = new List<string>();
            if (!string.IsNullOrEmpty(FullLocalization))
            {
                result.Add(FullLocalization.ToLowerInvariant());
            }

            for (var culture = CultureInfo; !string.IsNullOrEmpty(culture.Name); culture = culture.Parent)
            {
                result.Add(culture.Name.ToLowerInvariant());
            }

            result.Add("neutral");
            return result.Distinct();
        }

        public override string ToString() => FullLocalization;

        private static readonly Lazy<HashSet<string>> KnownCultures = new Lazy<HashSet<string>>(() =>
            new HashSet<string>(CultureInfo.GetCultures(CultureTypes.AllCultures).Select(c => c.Name), StringComparer.OrdinalIgnoreCase));

        /// <summary>
        /// Only the cultures the system lists count: a name with a tail may still be accepted by
        /// the culture data as a made-up culture.
        /// </summary>
        private static CultureInfo FindCulture(string name)
        {
            for (var candidate = name; !string.IsNullOrEmpty(candidate);)
            {
                if (KnownCultures.Value.Contains(candidate))
                {
                    return CultureInfo.GetCultureInfo(candidate);
                }

                var dash = candidate.LastIndexOf('-');
                candidate = dash < 0 ? null : candidate.Substring(0, dash);
            }

            return CultureInfo.InvariantCulture;
        }
    }
}
