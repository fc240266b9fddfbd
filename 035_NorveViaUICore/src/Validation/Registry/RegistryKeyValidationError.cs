namespace NorveVia.UI.Core.Validation.Registry;

/// <summary>
/// Error that can occur in registry key path validation.
/// </summary>
public enum RegistryKeyValidationError
{
    /// <summary>
    /// Registry key path is valid
    /// </summary>
    Ok = 0,

    /// <summary>
    /// Registry key path is empty
    /// </summary>
    Empty,

    /// <summary>
    /// Registry key path invalid
    /// </summary>
    InvalidFormat,
}
