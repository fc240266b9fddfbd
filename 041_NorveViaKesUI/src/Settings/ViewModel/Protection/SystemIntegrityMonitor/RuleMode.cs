/*
 * Rule action with fixed values 0 to 2: monitor, block, or write to report.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor
{
    public enum RuleMode
    {
        Monitor = 0,
        Block = 1,
        WriteToReport = 2
    }
}
