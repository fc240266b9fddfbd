/*
 * Numbers startup scenarios 0 through 7; Unknown is 0, which is also the enum's default value.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	public enum StartupScenarioType : uint
	{
		Unknown = 0x00000000,
		Existing = 0x00000001,
		Anonymous = 0x00000002,
		Authorized = 0x00000003,
		Free = 0x00000004,
		Trial = 0x00000005,
		TrialOptOut = 0x00000006,
		ShareLink = 0x00000007
	}
}
