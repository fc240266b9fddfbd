// Stand-in for the native product: telling the system that a vault's drive was added or is going
// away is done by the native host's own code, which these machines do not have; each call throws.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop
{
	public static class DiskChangeNotifier
	{
		public static bool NotifyDiskAdded(char diskLetter)
		{
			throw NativeObjectCall.Absent();
		}

		public static bool NotifyDiskRemoving(char diskLetter)
		{
			throw NativeObjectCall.Absent();
		}

		public static bool NotifyDiskRemoved(char diskLetter)
		{
			throw NativeObjectCall.Absent();
		}
	}
}
