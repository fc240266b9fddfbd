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

    // The names the other callers (and the NorveVia.UI.Core.Validation copy of this enum) use.
    None = Ok,
    NoErrors = Ok,
    Passed = Ok,
    Valid = Ok,
    EmptyString = Empty,
    Null = Empty,
    IncorrectFormat = InvalidFormat,
    Invalid = InvalidFormat,
}
