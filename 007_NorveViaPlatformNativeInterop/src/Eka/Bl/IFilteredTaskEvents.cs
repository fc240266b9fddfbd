using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.UI.Framework.Eka.NativeServices;

// Moved unchanged out of the left-out FilteredTaskEvents.cs (the callback table of Module1.EventSlots.Int32.cs names it).
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IFilteredTaskEvents
[Interface(Id = 2205032672)]
public interface IFilteredTaskEvents : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool OnPublish(TaskDescriptor taskDescriptor, EkaStruct eventData);
}
}
