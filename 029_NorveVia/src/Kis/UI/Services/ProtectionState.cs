/*
 * Overall protection states, ranging from malfunctions and disabled or paused protection to all or
 * main components enabled.
 */
namespace NorveVia.Kis.UI.Services
{
	public enum ProtectionState
	{
		MainComponentsMalfunction,
		FileAvDisabled,
		ProtectionPaused,
		ProtectionDisabled,
		NetworkTrafficBlocked,
		SelfProtectionDisabled,
		MainComponentsDisabled,
		AuxComponentsMalfunction,
		AutorunDisabled,
		ProtectionSafeMode,
		AllComponentsEnabled,
		MainComponentsEnabled,
		NotDefaultSecurityApplication
	}
}
