/*
 * Hands out a new validator builder for each kind of input on every call, so option settings made
 * on one builder never reach another, even when both come from the same factory. Presets is
 * created once per factory, in the constructor, and is given the factory itself.
 */
using NorveVia.UI.Core.Validation.Email;
using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Core.Validation.Registry;
using NorveVia.UI.Core.Validation.Sha256Hash;
using NorveVia.UI.Core.Validation.Url;

namespace NorveVia.UI.Core.Validation;

public sealed class ValidatorsFactory
{
    public ValidatorsFactory()
    {
        // ValidationPresets receives this factory instance while the constructor is still running.
        Presets = new ValidationPresets(this);
    }

    public FqdnAddressValidatorBuilder FqdnAddress()
    {
        return new FqdnAddressValidatorBuilder();
    }

    public NetBiosNameValidatorBuilder NetBiosName()
    {
        return new NetBiosNameValidatorBuilder();
    }

    public Ipv4AddressValidatorBuilder Ipv4Address()
    {
        return new Ipv4AddressValidatorBuilder();
    }

    public Ipv6AddressValidatorBuilder Ipv6Address()
    {
        return new Ipv6AddressValidatorBuilder();
    }

    public UrlValidatorBuilder Url()
    {
        return new UrlValidatorBuilder();
    }

    public Sha256HashValidatorBuilder Sha256Hash()
    {
        return new Sha256HashValidatorBuilder();
    }

    public RegistryKeyValidatorBuilder RegistryKey()
    {
        return new RegistryKeyValidatorBuilder();
    }

    /// <summary>
    /// With no argument the email builder uses EmailValidatorType.Default.
    /// </summary>
    public EmailValidatorBuilder Email(EmailValidatorType validatorType = EmailValidatorType.Default)
    {
        return new EmailValidatorBuilder(validatorType);
    }

    public FilePath.FilePathValidatorBuilder FilePath()
    {
        return new FilePath.FilePathValidatorBuilder();
    }

    public ValidationPresets Presets { get; }
}
