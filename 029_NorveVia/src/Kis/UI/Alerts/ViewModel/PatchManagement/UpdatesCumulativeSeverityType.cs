/*
 * Summarizes whether a set of updates is critical, recommended, or a mix of both.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.PatchManagement;

public enum UpdatesCumulativeSeverityType
{
    AllCritical,
    AllRecommended,
    CriticalAndRecommended
}
