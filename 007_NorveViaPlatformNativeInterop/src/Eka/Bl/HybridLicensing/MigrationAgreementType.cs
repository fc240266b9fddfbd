/*
 * Each agreement is a distinct bit, so several combine by OR and one is tested by AND; for
 * example, Eula|Ksn gives 0x9.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	public enum MigrationAgreementType : uint
	{
		Eula = 0x00000001,
		Dpdp = 0x00000002,
		MyDaldario = 0x00000004,
		Ksn = 0x00000008,
		Marketing = 0x00000010,
		License = 0x20,
		AntispamAgreement = 0x40,
		PrivacyPolicyAgreement = 0x80,
		ExtendedStatistics = 0x100,
		Statistics = 0x200,
		NicepayPrivacy = 0x400,
		PrivacyPolicy = 0x800
	}
}
