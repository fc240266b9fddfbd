namespace NorveVia.UI.Core.Validation.NetworkAddress;

/// <summary>
/// A NetBIOS computer name: 1 to 15 characters, none of them blank or one of \ / : * ? " &lt; &gt; | . ,
/// and not digits only.
/// </summary>
public sealed class NetBiosNameValidatorBuilder : BaseValidatorBuilder<NetworkAddressValidationError>
{
    private const int MaxLength = 15;
    private static readonly char[] Forbidden = { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '.', ',' };

    protected override NetworkAddressValidationError InternalValidate(string data, out bool isSuccessResult)
    {
        var result = string.IsNullOrWhiteSpace(data) ? NetworkAddressValidationError.EmptyAddress
            : data.Length > MaxLength || data.IndexOfAny(Forbidden) >= 0 || data.Any(char.IsWhiteSpace) || data.All(char.IsDigit)
                ? NetworkAddressValidationError.InvalidFormat
                : NetworkAddressValidationError.Ok;
        isSuccessResult = result == NetworkAddressValidationError.Ok;
        return result;
    }
}
