/*
 * Holds an automation id constant; as a const it is compiled into callers, which need rebuilding
 * if it changes.
 */
namespace NorveVia.Platform.UI.Settings.UserControls
{
    public static class WebAntivirusAutomationIds
    {
        public const string ExpanderId = "ExpandCollapse";
    }
}
