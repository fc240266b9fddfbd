namespace NorveVia.Kis.UI.Alerts.ViewModel;

/// <summary>
/// Values of the accessed object types.
/// </summary>
public enum AccessedObjectType
{
    /// <summary>
    /// Accessed object registry.
    /// </summary>
    Registry,

    /// <summary>
    /// Accessed object file.
    /// </summary>
    File,

    /// <summary>
    /// Accessed object other.
    /// </summary>
    Other
}
