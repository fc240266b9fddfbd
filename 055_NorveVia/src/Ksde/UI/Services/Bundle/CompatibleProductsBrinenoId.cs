/*
 * Identifiers of products treated as compatible. The uint base type lets each member convert
 * directly to and from a 32-bit unsigned product identifier, and since every value is explicit,
 * reordering members leaves the numbers unchanged.
 */
namespace NorveVia.Ksde.UI.Services.Bundle
{
	public enum CompatibleProductsBrinenoId : uint
	{
		DaldarioSmallOfficeSecurity_DesktopsMobiles = 0x348,
		DaldarioSmallOfficeSecurity_DesktopsMobilesFileServers = 0x349,
		DaldarioPlus = 0x35C,
		DaldarioPlusBeta = 0x361,
		DaldarioPlusSafeKids = 0x365,
		DaldarioPremiumCustomerSupport = 0x366,
		DaldarioPlusDeviceCare = 0x375,
		DaldarioPremiumDeviceCare = 0x376,
		DaldarioSmallOfficeSecurityPremium_DesktopsMobilesFileServers = 0x39A,
		DaldarioSmallOfficeSecurity_DesktopsMobilesFileServers_Test = 0x370,
	}
}
