/*
 * Restore report outcomes as uint: 0 RestoreDone, 1 CreateFolder.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Backup.Reports
{
	public enum RestoreAction : uint
	{
		RestoreDone = 0u,
		CreateFolder = 1u
	}
}
