/*
 * Implements IMemoryTraceControl on top of BaseProxy with explicit EnableMemoryTrace and
 * DisableMemoryTrace members. Both throw the exception built by NativeObjectCall.Absent(), so
 * neither returns its bool result.
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform.Traces
	{
		internal class MemoryTraceControlProxy: Details.BaseProxy,IMemoryTraceControl {

			internal unsafe MemoryTraceControlProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.IMemoryTraceControl.EnableMemoryTrace() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.IMemoryTraceControl.DisableMemoryTrace() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
		}

	}

}
