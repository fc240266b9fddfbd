/*
 * Eight protection agent kinds, from file antivirus to AntiBanner.
 */
namespace NorveVia.Kis.UI.Services
{
	public enum ProtectionAgentType
	{
		FileAntiVirus,
		ApplicationControl,
		NetworkAttackBlocker,
		MailAntiVirus,
		WebAntiVirus,
		Firewall,
		SystemWatcher,
		AntiBanner
	}
}
