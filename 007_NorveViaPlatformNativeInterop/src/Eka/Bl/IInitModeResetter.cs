/*
 * Native queries for init mode and for the first start after install, plus a call that waits for
 * the init-mode reset to complete. All three return one-byte booleans.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IInitModeResetter
[Interface(Id = 3181036289)]
public interface IInitModeResetter : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool IsInitMode();
[return: MarshalAs(UnmanagedType.U1)]
bool IsFirstStartAfterInstall();
[return: MarshalAs(UnmanagedType.U1)]
bool WaitResetInitModeCompletion();
}
}
