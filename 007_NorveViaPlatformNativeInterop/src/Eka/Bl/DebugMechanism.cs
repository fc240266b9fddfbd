/*
 * Declares a native switch for debugging mechanisms and an events interface whose change notice
 * carries no data. Both facade calls return a ResultCode.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IDebuggingMechanismsFacade
[Interface(Id = 2141953461u)]
public interface IDebuggingMechanismsFacade : IUnknownInterface, System.IDisposable
{
/// <summary>
/// Besides the ResultCode, an out flag tells whether a reboot is needed to apply the new state.
/// </summary>
ResultCode SetDebuggingMechanismsEnabled([MarshalAs(UnmanagedType.U1)] bool enabled, out bool needRebootToApply);
ResultCode AreDebuggingMechanismsEnabled(out bool enabled, out bool isRebootToApplyPending);
}

// IID = IID_IDebuggingMechanismsFacadeEvents
[Interface(Id = 4068311666u)]
public interface IDebuggingMechanismsFacadeEvents : IUnknownInterface, System.IDisposable
{
/// <summary>
/// This notice has no payload, so read the new state with AreDebuggingMechanismsEnabled.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
bool OnDebuggingMechanismsStateChanged();
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct DebuggingMechanismsFacadeEventsStub
{
private long reserved;
}
}
