namespace NorveVia.Kis.UI.Alerts.ViewModel;

/// <summary>
/// Firewall alert remember types.
/// </summary>
public enum FirewallAlertRememberType
{
    /// <summary>
    /// Check every time.
    /// </summary>
    AskAgain = 0,
    /// <summary>
    /// Remember for session.
    /// </summary>
    RememberForSession,
    /// <summary>
    /// Always remember.
    /// </summary>
    RememberForever,
    /// <summary>
    /// Create firewall rule.
    /// </summary>
    CreateRule
}
