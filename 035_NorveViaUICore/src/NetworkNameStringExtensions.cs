using NorveVia.UI.Core.Validation.NetworkAddress;

namespace NorveVia.UI.Core
{
	/// <summary>
	/// Network-name checks on strings (Kes settings: VIIS addresses, trusted computers), answered by
	/// the network address validators of this assembly.
	/// </summary>
	public static class NetworkNameStringExtensions
	{
		/// <summary>
		/// A single IPv4 address, without port, range or mask.
		/// </summary>
		public static bool IsValidIPV4(this string value)
			=> new Ipv4AddressValidatorBuilder().Validate(value) == NetworkAddressValidationError.Ok;

		/// <summary>
		/// A DNS host name (dot-separated labels, the last one not all digits).
		/// </summary>
		public static bool IsValidHostName(this string value)
			=> new FqdnAddressValidatorBuilder().Validate(value) == NetworkAddressValidationError.Ok;

		/// <summary>
		/// A NetBIOS computer name.
		/// </summary>
		public static bool IsValidNetBiosName(this string value)
			=> new NetBiosNameValidatorBuilder().Validate(value) == NetworkAddressValidationError.Ok;
	}
}
