namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
	/// <summary>
	/// Implicit sequential values from 0 mean that reordering or inserting changes the numbers sent
	/// to native code.
	/// </summary>
	public enum AggregatedStatus : uint
	{
		/// <summary>
		/// Zero, the default, means the computer is protected.
		/// </summary>
		ComputerIsProtected,
		ComputerSecurityIsAtRisk,
		ProtectionMightBeAtRisk,
		ProtectionDisabled,
		ProtectionPaused,
		LicenseWarning,
		LicenseCritical,
		CustomMessage,
    SomeComponentsAreOff,
    NotDefaultSecurityApplication,
    LicenseModificationExpected,
    /// <summary>
    /// Has the value 11. Append any new status after it.
    /// </summary>
    EndOfLife,
    /// <summary>
    /// Trusted is a status of its own (12).
    /// </summary>
    Trusted,
	}
}
