/*
 * Summarizes whether a set of updates installs manually, automatically, or both ways.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.PatchManagement;

public enum UpdatesCumulativeInstallType
{
    AllManual,
    AllAutomatic,
    ManualAndAutomatic
}
