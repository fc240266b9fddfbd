/*
 * Holds compile-time string constants for localization: culture names and tags, region suffixes,
 * special scope and file names, and lowercase region codes, all as plain strings with no logic.
 */
namespace NorveVia.UI.Core.Localization.Engine
{
    public sealed class LocalizationConstants
    {
        /// <summary>
        /// The Chinese tags widen step by step, from language alone to script and then to script
        /// plus region.
        /// </summary>
        public const string China = "zh";
        public const string SimplifiedChinese = "zh-Hans";
        public const string Cn = "zh-Hans-CN";

        public const string Ru = "ru";
        public const string RuRu = "ru-RU";
        public const string RuBy = "ru-BY";
        public const string RuUn = "ru-UN";
        /// <summary>
        /// Adds one more subtag after the region of ru-RU.
        /// </summary>
        public const string RuRuBatyr = "ru-RU-xBatyr";

        public const string En = "en";
        public const string EnUs = "en-US";
        public const string EnIn = "en-IN";

        /// <summary>
        /// These values are plain names rather than language-region tags.
        /// </summary>
        public const string Qatar = "Qatar";
        public const string Oman = "Oman";
        public const string Pakistan = "Pakistan";
        public const string FrFrOrange = "fr-FR-xOrange";

        public const string UA = "UA";
        public const string Pl = "PL";

        /// <summary>
        /// Each suffix keeps its leading hyphen, so "ru" plus RussianSuffix gives "ru-RU", the same
        /// value as RuRu.
        /// </summary>
        public const string RussianSuffix = "-RU";
        public const string BelarusianSuffix = "-BY";
        public const string IranianSuffix = "-IR";
        public const string ChineseSuffix = "-CN";
        public const string SaudiArabianSuffix = "-SA";

        public const string InvariantCultureName = "neutral";
        public const string CommonScope = "common";
        /// <summary>
        /// The extension includes its leading dot.
        /// </summary>
        public const string LocFileExtension = ".lt";

        /// <summary>
        /// RegionRu holds "ru", the same value as Ru, so a string comparison cannot tell them
        /// apart.
        /// </summary>
        public const string RegionAm = "am";
        public const string RegionAz = "az";
        public const string RegionBy = "by";
        public const string RegionKg = "kg";
        public const string RegionKz = "kz";
        public const string RegionMd = "md";
        public const string RegionRu = "ru";
        public const string RegionTj = "tj";
        public const string RegionTm = "tm";
        public const string RegionUa = "ua";
        public const string RegionUz = "uz";
    }
}
