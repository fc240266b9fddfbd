namespace NorveVia.UI.Core.Validation.Sha256Hash;

/// <summary>
/// Error that can occur in SHA-256 hash validation.
/// </summary>
public enum Sha256HashValidationError
{
    /// <summary>
    /// SHA-256 hash is valid
    /// </summary>
    Ok = 0,

    /// <summary>
    /// SHA-256 hash is empty
    /// </summary>
    EmptyHash,

    /// <summary>
    /// SHA-256 hash is invalid
    /// </summary>
    InvalidLength,

    /// <summary>
    /// SHA-256 hash symbols invalid
    /// </summary>
    InvalidSimbols,

    /// <summary>
    /// SHA-256 hash has not been validated yet
    /// </summary>
    NotValidated,
}
