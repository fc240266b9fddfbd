/*
 * Rule state: off, on, or running in test mode.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    public enum RuleStatus
    {
        Off,
        On,
        Test,
    }
}
