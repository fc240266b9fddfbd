/*
 * Chooses the minimum search text length from the current display culture: 2 characters for the
 * Chinese and Japanese cultures listed, 3 for every other culture.
 */
using System.Linq;
using NorveVia.UI.Framework.Localization.LocEngine;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public static class SearchSettings
    {
        static readonly string[] _hierogliphLocalizations = {"zh-Hans", "zh-Hant", "ja"};

        static readonly int _minCountCharsInHieroglyphLanguage = 2;
        static readonly int _minCountCharsInSymbolLanguage = 3;
            
        public static int MinCountCharsToSearch
        {
            get => IsHieroglyphicLanguage() ? _minCountCharsInHieroglyphLanguage : _minCountCharsInSymbolLanguage;
        }

        public static bool IsHieroglyphicLanguage()
        {
            var currentLocal = LocalizationManager.Current.DisplayCulture.CultureInfo.Name;

            // Prefix match using the default culture-sensitive StartsWith: "ja-JP" matches "ja"
            // and yields 2, while "en-US" matches nothing and yields 3.
            return _hierogliphLocalizations.Any(hierogliphLoc => currentLocal.StartsWith(hierogliphLoc));
        }

    }
}
