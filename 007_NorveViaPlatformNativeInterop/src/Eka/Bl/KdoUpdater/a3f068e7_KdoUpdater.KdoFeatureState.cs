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
		ForcedOnLimited = 4u
	}
}
