namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// Represents display mode of firewall's application rules.
/// </summary>
public enum FirewallApplicationRulesDisplayMode
{
    /// <summary>
    /// Display all applications.
    /// </summary>
    AllApplications,

    /// <summary>
    /// Display only networking applications.
    /// </summary>
    NetworkApplications
}
