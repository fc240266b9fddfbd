/*
 * Whether a location can be used; two of the states mark a restriction caused by an unacceptable
 * protocol.
 */
namespace NorveVia.Ksde.UI.Services
{
	public enum LocationRestrictionState
	{
		NotRestricted,
		DoubleVpnRestrictedDueToUnacceptableProtocol,
		GamingVpnRestrictedDueToUnacceptableProtocol,
		Unavailable
	}
}
