namespace NorveVia.UI.Core.Validation.Email;

/// <summary>
/// Error that can occur in email address validation.
/// </summary>
public enum EmailValidationError
{
    /// <summary>
    /// Ok is 0, so a default value means valid.
    /// </summary>
    Ok = 0,
    Empty,
    InvalidFormat,
    NotUnique,
}
