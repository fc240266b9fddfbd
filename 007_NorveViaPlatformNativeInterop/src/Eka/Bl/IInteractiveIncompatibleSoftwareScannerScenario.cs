/*
 * The interactive scanner scenario passed to the launcher. Cancel asks the native side to end it
 * and returns a one-byte boolean.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IInteractiveIncompatibleSoftwareScannerScenario
[Interface(Id = 2540172277u)]
public interface IInteractiveIncompatibleSoftwareScannerScenario : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool Cancel();
}
}
