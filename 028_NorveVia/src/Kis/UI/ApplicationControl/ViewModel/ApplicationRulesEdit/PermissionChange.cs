namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

/// <summary>
/// Represents the possible actions that should be done with permission
/// </summary>
public enum PermissionChange
{
    /// <summary>
    /// Permission should be inherited
    /// </summary>
    Inherit,

    /// <summary>
    /// Log permission action
    /// </summary>
    Log,

    /// <summary>
    /// Allow permission action
    /// </summary>
    Allow,

    /// <summary>
    /// Ask before permission action
    /// </summary>
    Ask,

    /// <summary>
    /// Deny permission action
    /// </summary>
    Deny,
}
