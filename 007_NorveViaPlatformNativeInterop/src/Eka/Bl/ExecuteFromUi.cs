/*
 * Declares a native launcher. Execute takes an IExecutionCallback and hands back an
 * IExecutionController that has a Cancel method, while ExecuteAsync takes neither.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IExecuteFromUi
[Interface(Id = 585169277)]
public interface IExecuteFromUi : IUnknownInterface
{
ResultCode Execute(ExecutionInfo info, IExecutionCallback callback, out IExecutionController controller);
ResultCode ExecuteAsync(ExecutionInfo info);
/// <summary>
/// The target process id is nullable, so it can be left unset.
/// </summary>
ResultCode AllowSetForegroundWindow(long? tagetPid);
}

[Interface(Id = 2066714654u)]
public interface IExecutionController : IUnknownInterface
{
[return: MarshalAs(UnmanagedType.U1)]
bool Cancel();
}

/// <summary>
/// Both stubs are fixed at 24 bytes, with only 8 of them declared.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ExecuteFromUiStub
{
private long reserved;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ExecutionControllerStub
{
private long reserved;
}
}
