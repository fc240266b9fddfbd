/*
 * Which event log a custom rule reads: one of the standard logs, or a custom one.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
    public enum CustomRuleLogNameType
    {
        Custom,
        Application,
        System,
        Security,
    }
}
