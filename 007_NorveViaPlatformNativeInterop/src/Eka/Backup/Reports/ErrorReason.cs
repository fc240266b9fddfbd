/*
 * Backup error reasons as uint values 0 through 9, with 0 named Error.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Backup.Reports
{
	public enum ErrorReason : uint
	{
		Error = 0u,
		NotFound = 1u,
		NoRights = 2u,
		Locked = 3u,
		WriteError = 4u,
		NoSpace = 5u,
		ReadError = 6u,
		NoInternet = 7u,
		ServiceProviderError = 8u,
		FileExists = 9u
	}
}
