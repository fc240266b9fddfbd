/*
 * A single flag choosing whether the optional browser gets installed.
 */
namespace NorveVia.Setup.UI.Settings
{
    public class YandexBrowserSettings
    {
        public bool IsInstallYandexBrowser { get; set; }
    }
}
