/*
 * Receives the uint exit code when an execution finishes; it is the callback type that
 * IExecuteFromUi.Execute takes.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IExecutionCallback
[Interface(Id = 3034221793)]
public interface IExecutionCallback : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool Finished(uint exitCode);
}
}
