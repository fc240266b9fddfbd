namespace NorveVia.UI.Core.Validation.NetworkAddress;

/// <summary>
/// Network address type.
/// </summary>
public enum AddressType
{
    /// <summary>
    /// Private address type
    /// </summary>
    Private,

    /// <summary>
    /// Public address type
    /// </summary>
    Public,
}
