namespace NorveVia.UI.Core.Validation.NetworkAddress;

/// <summary>
/// Error that can occur in network address validation.
/// </summary>
public enum NetworkAddressValidationError
{
    /// <summary>
    /// Ok is 0. The other members are error kinds.
    /// </summary>
    Ok = 0,
    EmptyAddress,
    InvalidFormat,
    InvalidMask,
    IncludeInExcept,
    ExceptByMask,
    OutAllowMask,
}
