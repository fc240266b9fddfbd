/*
 * Why a VPN provider statement is required: a provider change, emergency or not, or a free
 * activation.
 */
namespace NorveVia.Ksde.UI.EULA.ViewModel
{
	public enum VpnStatementRequirementScenario
	{
		ProviderChange,
		EmergencyProviderChange,
		FreePangoActivation,
	}
}
