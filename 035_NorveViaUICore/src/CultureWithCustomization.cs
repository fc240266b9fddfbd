using System.Globalization;
using NorveVia.UI.Core.Localization.Engine;

namespace NorveVia.UI.Core
{
    /// <summary>
    /// A culture string such as "en-us-custom" read as its culture ("en-us") and its customization
    /// tail ("custom").
    /// </summary>
    public sealed class CultureWithCustomization
    {
        public CultureWithCustomization(string cultureString)
        {
            var parsed = CultureWithCustomTailParser.Parse(cultureString);
            CultureName = parsed.CultureName;
            Customization = parsed.CustomTail;
            Culture = CultureInfo.GetCultureInfo(CultureName);
        }

        public string CultureName { get; }

        public string Customization { get; }

        public CultureInfo Culture { get; }

        public string FullCultureName => CultureWithCustomTailParser.GetFullCultureName(CultureName, Customization);

        /// <summary>
        /// The language of the operating system's installation.
        /// </summary>
        public string InstalledCultureName => CultureInfo.InstalledUICulture.Name;

        public string Language => Culture.TwoLetterISOLanguageName;

        /// <summary>
        /// The region part of the culture name ("us" of "en-us"); empty for a neutral culture.
        /// </summary>
        public string Region
        {
            get
            {
                var separator = CultureName.IndexOf('-');
                return separator < 0 ? string.Empty : CultureName.Substring(separator + 1);
            }
        }
    }
}
