/*
 * Backup report outcomes as uint values: 0 is done, 1 aborts, and 2 to 5 are skips.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Backup.Reports
{
	public enum BackupAction : uint
	{
		BackupDone = 0u,
		AbortNotEnoughSpace = 1u,
		SkipUnchangedFile = 2u,
		SkipStorageFolder = 3u,
		SkipBadFileType = 4u,
		SkipLargeFile = 5u
	}
}
