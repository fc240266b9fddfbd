/*
 * A single flag choosing whether installation runs in the background.
 */
namespace NorveVia.Setup.UI.Settings
{
    public class TfuOptionalWelcomeSettings
    {
        public bool InstallInBackground { get; set; }
    }
}
