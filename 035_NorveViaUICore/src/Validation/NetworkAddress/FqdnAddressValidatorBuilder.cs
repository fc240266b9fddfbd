using System.Text.RegularExpressions;

namespace NorveVia.UI.Core.Validation.NetworkAddress;

/// <summary>
/// A host name of dot-separated labels (letters, digits, inner hyphens, up to 63 characters each,
/// 253 in all) whose last label is not all digits, so an IPv4 address is not taken for a name.
/// </summary>
public sealed class FqdnAddressValidatorBuilder : BaseValidatorBuilder<NetworkAddressValidationError>
{
    private static readonly Regex Format = new Regex(
        @"^(?=.{1,253}\.?$)([A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?\.)*(?=[A-Za-z0-9-]*[A-Za-z-])[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?\.?$",
        RegexOptions.CultureInvariant);

    private readonly List<string> _except = new();

    public FqdnAddressValidatorBuilder Except(params string[] names)
    {
        _except.AddRange(names);
        return this;
    }

    protected override NetworkAddressValidationError InternalValidate(string data, out bool isSuccessResult)
    {
        var result = string.IsNullOrWhiteSpace(data) ? NetworkAddressValidationError.EmptyAddress
            : !Format.IsMatch(data) ? NetworkAddressValidationError.InvalidFormat
            : _except.Any(e => string.Equals(e, data.TrimEnd('.'), StringComparison.OrdinalIgnoreCase)) ? NetworkAddressValidationError.IncludeInExcept
            : NetworkAddressValidationError.Ok;
        isSuccessResult = result == NetworkAddressValidationError.Ok;
        return result;
    }
}
