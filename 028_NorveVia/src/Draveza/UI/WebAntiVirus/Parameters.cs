/*
 * Holds one shared string key, SettingsMonitorKey, whose value matches its own name.
 */
namespace NorveVia.Kis.UI.WebAntiVirus
{
    internal static class Parameters
    {
        public static readonly string SettingsMonitorKey = "SettingsMonitorKey";
    }
}
