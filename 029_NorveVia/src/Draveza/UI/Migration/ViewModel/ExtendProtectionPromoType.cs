/*
 * Enumerates promotion kinds, where PcSpeedUp has two variants that carry an underscore suffix.
 */
namespace NorveVia.Kis.UI.Migration.ViewModel
{
	public enum ExtendProtectionPromoType
	{
		Protection,
		Performance,
		Privacy,
		PcSpeedUp,
		PcSpeedUp_UnusedSystemFiles,
		PcSpeedUp_RegistryIssues,
		DuplicateFiles,
		LargeFiles,
		PrivacyCleaner
	}
}
