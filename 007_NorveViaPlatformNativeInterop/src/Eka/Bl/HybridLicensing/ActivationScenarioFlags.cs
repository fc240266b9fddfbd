namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	/// <summary>
	/// These are bit flags that may be combined. Each value must stay a distinct power of two.
	/// </summary>
	public enum ActivationScenarioFlags : uint
	{
		/// <summary>
		/// No flags set.
		/// </summary>
		None = 0x00,

		// Failed Migration Scenario
		MigrationFailed = 0x01,

		// Collected Statistics Agreement is Mandatory
		Mandatory = 0x02,

		// Silent Activation
		SilentActivation = 0x04,

		// Blocking Dialog
		Blocking = 0x08,

		/// <summary>
		/// Bit 0x10 sits between Blocking and MigrationRequired, so keep new values off the
		/// existing bits.
		/// </summary>
		NeedsHelloMessage = 0x10,

		// Force Migration Scenario
		MigrationRequired = 0x20,

		// Flags the callers set and test with no known bit: the next free bits.
		SwapUserInitiated = 0x40,
		IsLicenseTransformed = 0x80,
		IsActivationWasMigrated = 0x100,
		RebootMachineIfNeeded = 0x200,
		IsFinalization = 0x400,
		DisableUi = 0x800,
		ShowTrialNoUpgradeMessage = 0x1000,
		ShowConfirmationOnProgressDialog = 0x2000,
		BuyAsAdditionalLicense = 0x4000,
		ActivationScenarioFlagsFromNotification = 0x8000,
	}
}
