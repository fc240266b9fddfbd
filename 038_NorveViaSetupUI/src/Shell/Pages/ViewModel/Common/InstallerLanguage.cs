/*
 * Pair holding a language identifier and its display name, stored exactly as passed, null
 * included, and not changeable afterwards.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Common
{
    public sealed class InstallerLanguage
    {
        public InstallerLanguage(string langId, string langName)
        {
            LanguageId = langId;
            LanguageName = langName;
        }

        public string LanguageId { get; }

        public string LanguageName { get; }
    }
}
