/*
 * Builds ready-made validator configurations for particular fields from the injected
 * ValidatorsFactory. The network address presets combine the FQDN, IPv4 and IPv6 validators with
 * Or, the registry presets limit the accepted root keys, and the URL presets limit the protocol.
 * Every preset is an expression-bodied property, so its chain is evaluated again on each read.
 */
using System.Linq;
using NorveVia.UI.Core.Network;
using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Core.Validation.Registry;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Guards;

using NetworkProtocol = NorveVia.UI.Core.Validation.Url.NetworkProtocol;

namespace NorveVia.UI.Core.Validation
{
	/// <summary>
	/// Стандартные настройки валиаторов для конкретного поля. Напрямую не нужны (DI preset, wrapper), 
	/// на данный момент добавлены для упрощения миграции (всё же циклическая зависимость lib и core).
	/// </summary>
	public sealed class ValidationPresets
	{
		public ValidationPresets(ValidatorsFactory validators)
		{
			Validators = validators.EnsureArgumentIsNotNull(null, nameof(validators));
		}

		public IValidatorBuilder<NetworkAddressValidationError> ViisAddressValidator =>
			Validators.FqdnAddress().Except("localhost", "localhost.localdomain")
				.Or(Validators.Ipv4Address().ExceptMask("127.0.0.0/8", "169.254.0.0/16").Except("0.0.0.0", "255.255.255.255"))
				.Or(Validators.Ipv4Address().AllowMask("169.254.0.0/24", "169.254.255.0/24"));

		public IValidatorBuilder<NetworkAddressValidationError> SvmAddressValidator =>
			Validators.FqdnAddress().Or(Validators.Ipv4Address());

		/// <summary>
		/// Only the IPv4 branch is given AllowPort.
		/// </summary>
		public IValidatorBuilder<NetworkAddressValidationError> VpnAddressValidator =>
			Validators.FqdnAddress().Or(Validators.Ipv4Address().AllowPort());

		public IValidatorBuilder<NetworkAddressValidationError> SmtpAddressValidator =>
			Validators.FqdnAddress().Or(Validators.Ipv4Address()).Or(Validators.Ipv6Address());

		/// <summary>
		/// Lists both the short and the full spelling of five root keys.
		/// </summary>
		public IValidatorBuilder<RegistryKeyValidationError> SimRegistryKeyNameValidator =>
			Validators.RegistryKey().OnlyThisRootKeys(["HKCR", "HKEY_CLASSES_ROOT", "HKLM", "HKEY_LOCAL_MACHINE",
				"HKU", "HKEY_USERS", "HKCC", "HKEY_CURRENT_CONFIG", "HKCU", "HKEY_CURRENT_USER"]); // только эти корневые папки
		
		/// <summary>
		/// Keeps the first three root keys of the list above.
		/// </summary>
		public IValidatorBuilder<RegistryKeyValidationError> SimOnDemandRegistryKeyNameValidator =>
			Validators.RegistryKey().OnlyThisRootKeys(["HKCR", "HKEY_CLASSES_ROOT", "HKLM", "HKEY_LOCAL_MACHINE",
				"HKU", "HKEY_USERS"]); // только эти корневые папки

		public IValidatorBuilder<UrlValidationError> HttpsOnlyUrl =>
			Validators.Url().MustSupportProtocols(NetworkProtocol.Https);

		public IValidatorBuilder<UrlValidationError> NotSpecifiedOrHttpFamilyUrl =>
			Validators.Url().MustSupportProtocols(NetworkProtocol.HttpFamily).ProtocolMaybeUnspecified();

		public IValidatorBuilder<UrlValidationError> NotSpecifiedOrAnyProtocolUrl =>
			Validators.Url().ProtocolMaybeUnspecified();

		private ValidatorsFactory Validators { get; }
	}
}
