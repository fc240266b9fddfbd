/*
 * Declares three native commands on an incompatible-software removal scenario: switch to
 * interactive mode, and stop or start ignoring its notification. Each returns a one-byte boolean.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IIncompatibleSoftwareRemoveScenario
[Interface(Id = 1369055210u)]
public interface IIncompatibleSoftwareRemoveScenario : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool SwitchToInteractiveMode();
[return: MarshalAs(UnmanagedType.U1)]
bool DoNotIgnoreNotification();
[return: MarshalAs(UnmanagedType.U1)]
bool IgnoreNotification();
}
}
