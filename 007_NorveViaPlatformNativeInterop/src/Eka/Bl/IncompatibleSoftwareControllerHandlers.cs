/*
 * Declares three handlers for stages of incompatible-software scanning. The first covers a failed
 * scan and offers a result code and Cancel. The second covers a reboot prompt and offers Reboot,
 * Skip and AllApplicationsRemoved. The third is the scanner itself, which lists found software,
 * removes the named applications, skips or refreshes. Each extends
 * IIncompatibleSoftwareControllerHandler, so any of them can be passed wherever the callback and
 * the launcher take that type.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IIncompatibleSoftwareScanningFailedHandler
[Interface(Id = 3466843142u)]
public interface IIncompatibleSoftwareScanningFailedHandler : IUnknownInterface, IIncompatibleSoftwareControllerHandler, System.IDisposable
{
int GetResult();
[return: MarshalAs(UnmanagedType.U1)]
bool Cancel();
}

// IID = IID_IIncompatibleSoftwareScanningRebootHandler
[Interface(Id = 2560140487u)]
public interface IIncompatibleSoftwareScanningRebootHandler : IUnknownInterface, IIncompatibleSoftwareControllerHandler, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool Reboot();
[return: MarshalAs(UnmanagedType.U1)]
bool Skip();
[return: MarshalAs(UnmanagedType.U1)]
bool AllApplicationsRemoved();
}

// IID = IID_IIncompatibleSoftwareScannerHandler
[Interface(Id = 296706617u)]
public interface IIncompatibleSoftwareScannerHandler : IUnknownInterface, IIncompatibleSoftwareControllerHandler, System.IDisposable
{
IList<IncompatibleSoftwareItem> GetIncompatibleSoftware();
/// <summary>
/// Takes the applications to remove as a list of strings.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
bool RemoveIncompatibleSoftware(IList<string> appList);
[return: MarshalAs(UnmanagedType.U1)]
bool Skip();
[return: MarshalAs(UnmanagedType.U1)]
bool Refresh();
}
}
