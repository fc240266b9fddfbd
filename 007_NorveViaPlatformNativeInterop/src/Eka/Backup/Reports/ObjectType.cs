/*
 * Report object kind as uint; values start at 1, so 0 has no name.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Backup.Reports
{
	public enum ObjectType : uint
	{
		File = 1u,
		Folder = 2u
	}
}
