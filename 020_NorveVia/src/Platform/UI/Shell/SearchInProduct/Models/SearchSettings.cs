/*
 * Gives the minimum query length before searching starts. The limit depends on whether the display
 * culture is a Chinese or Japanese one.
 */
using NorveVia.UI.Framework.UiKit.Localization;
using System;
using System.Linq;


namespace NorveVia.Platform.UI.Shell.SearchInProduct.Models
{
    public static class SearchSettings
    {
        private static readonly string[] _hierogliphLocalizations = { "zh-Hans", "zh-Hant", "ja" };

        private static readonly int _minCountCharsInHieroglyphLanguage = 2;
        private static readonly int _minCountCharsInSymbolLanguage = 2;

        public static int MinCountCharsToSearch
        {
            // Both limits are 2, so the answer is 2 whichever branch is taken.
            get => IsHieroglyphicLanguage() ? _minCountCharsInHieroglyphLanguage : _minCountCharsInSymbolLanguage; // min chars count to start searching
        }

        public static bool IsHieroglyphicLanguage()
        {

            string currentLocal = LocalizationManager.DisplayCulture.CultureInfo.Name;
            // Prefix match, so "ja-JP" and "zh-Hant-TW" count as hieroglyphic.
            return _hierogliphLocalizations.Any(hierogliphLoc => currentLocal.StartsWith(hierogliphLoc));

        }
    }
}
