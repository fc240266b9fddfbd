/*
 * Whether the emergency VPN provider change logic is Inactive or Active.
 */
namespace NorveVia.Ksde.UI.Services.VpnProviderMode.EmergencyChange
{
	public enum VpnProviderEmergencyChangeLogicState
	{
		Inactive,
		Active,
	}
}
