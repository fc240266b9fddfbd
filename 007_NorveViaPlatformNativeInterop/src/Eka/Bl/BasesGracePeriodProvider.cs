/*
 * Declares a native query for whether the bases are in a grace period, returning a ResultCode with
 * the flag as an out value. A separate events interface receives the new flag whenever it changes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IBasesGracePeriodProvider
[Interface(Id = 728499594u)]
public interface IBasesGracePeriodProvider : IUnknownInterface, System.IDisposable
{
ResultCode AreBasesInGracePeriod(out bool areBasesInGracePeriod);
}

// IID = IID_IBasesGracePeriodEvents
[Interface(Id = 2424094269u)]
public interface IBasesGracePeriodEvents : IUnknownInterface, System.IDisposable
{
/// <summary>
/// Both the result and the flag cross as one-byte booleans.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
bool OnGracePeriodStateChanged([MarshalAs(UnmanagedType.U1)] bool areBasesInGracePeriod);
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct BasesGracePeriodEventsStub
{
private long reserved;
}
}
