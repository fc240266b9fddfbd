namespace NorveVia.UI.Core.Validation.Url;

/// <summary>
/// Ok is 0, the default.
/// </summary>
public enum UrlValidationError
{
    /// <summary>
    /// Url is valid.
    /// </summary>
    Ok = 0,

    /// <summary>
    /// Url is empty.
    /// </summary>
    EmptyUrl,

    /// <summary>
    /// Invalid url format.
    /// </summary>
    InvalidFormat,

    /// <summary>
    /// Invalid url protocol.
    /// </summary>
    InvalidProtocol,

    /// <summary>
    /// Url has unexpected parameters.
    /// </summary>
    PresentUnexpectedParameters,

    /// <summary>
    /// The url is already in the list (set by the lists themselves, not by a validator).
    /// </summary>
    Duplicate,
}
