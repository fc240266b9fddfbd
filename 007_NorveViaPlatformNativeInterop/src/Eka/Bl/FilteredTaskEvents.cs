/*
 * Declares a native subscription that takes a uint serid and returns a FilteredTaskEvents value
 * for it. The stub struct is fixed at 24 bytes, with only 8 declared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IFilteredTaskEventsSubscription
[Interface(Id = 3842521949)]
public interface IFilteredTaskEventsSubscription : IUnknownInterface, System.IDisposable
{
FilteredTaskEvents SubcribeToStructEvents(uint serid);
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct FilteredTaskEventsStub
{
private long reserved;
}
}
