/*
 * Declares three hypervisor state enums and a native status interface that fills each one through
 * a ref parameter and returns a ResultCode.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
public enum HypervisorSupportState : uint
{
Supported = 0,
HardwareIncompatible = 1,
Locked = 2,
DriverDisabled = 3,
NotNeeded = 4,
}

public enum BootHypervisorState : uint
{
Supported = 0,
HardwareIncompatible = 1,
Locked = 2,
Disabled = 3,
SoftwareConflict = 4,
Active = 5,
RestrictedByFailsafe = 6,
}

/// <summary>
/// Shared names carry other numbers here: Locked is 3 here but 2 in the other two enums, and
/// RestrictedByFailsafe is 5 here but 6 in BootHypervisorState.
/// </summary>
public enum CumulativeHypervisorSupportState : uint
{
Functional = 0,
NotInstalled = 1,
Incompatible = 2,
Locked = 3,
NotNeeded = 4,
RestrictedByFailsafe = 5,
Disabled = 6,
}

// IID = IID_IHypervisorStatus
[Interface(Id = 1213810500)]
public interface IHypervisorStatus : IUnknownInterface, System.IDisposable
{
/// <summary>
/// These are ref parameters, not out, so the caller must assign the variable before the call.
/// </summary>
ResultCode GetHypervisorSupportState(ref HypervisorSupportState supportState);
ResultCode GetBootHypervisorState(ref BootHypervisorState supportState);
ResultCode GetCumulativeHypervisorSupportState(ref CumulativeHypervisorSupportState supportState);
[return: MarshalAs(UnmanagedType.U1)]
bool EnableNotification();
}
}
