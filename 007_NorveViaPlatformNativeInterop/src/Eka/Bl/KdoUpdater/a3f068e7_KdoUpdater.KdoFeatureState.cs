namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
	/// <summary>
	/// The numeric values match the native side and must not be renumbered.
	/// </summary>
	public enum KdoFeatureState : uint
	{
		Off = 0u,
		On = 1u,
		ForcedOn = 2u,
		Limited = 3u,
		ForcedOnLimited = 4u,
		// Named by the KDO updater info provider (the feature not available, locked); no member of the same
		// meaning: the next free values.
		NotAvailable = 5u,
		Locked = 6u
	}
}
