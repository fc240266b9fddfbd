namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;

/// <summary>
/// Represents page type of applications.
/// </summary>
public enum PaneType
{
    /// <summary>
    /// Installed applications.
    /// </summary>
    Applications,

    /// <summary>
    /// Running applications.
    /// </summary>
    Running,

    /// <summary>
    /// Startup applications.
    /// </summary>
    Startup,
}
