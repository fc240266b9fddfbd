namespace NorveVia.UI.Core.Validation.FilePath;

/// <summary>
/// Error that can occur in file path validation.
/// </summary>
public enum FilePathValidationError
{
    /// <summary>
    /// File path is valid
    /// </summary>
    Ok = 0,

    /// <summary>
    /// File path is empty
    /// </summary>
    Empty,

    /// <summary>
    /// File path is invalid
    /// </summary>
    InvalidFormat,

    /// <summary>
    /// File path is too long
    /// </summary>
    TooLong,

    /// <summary>
    /// Path does not exist
    /// </summary>
    DoesNotExist,

    /// <summary>
    /// The path has not been checked yet.
    /// </summary>
    NotValidated,
}
