/*
 * Step of an emergency provider change; NotStarted is the zero default, and the other steps name a
 * notification or a statement.
 */
namespace NorveVia.Ksde.UI.Services.VpnProviderMode.EmergencyChange
{
	public enum VpnProviderEmergencyChangeLogicStep
	{
		NotStarted,
		PremiumToPremiumWithKillSwitchOnNotification,
		PremiumToPremiumVpnStatement,
	}
}
