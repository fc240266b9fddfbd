/*
 * Wraps a native object in BaseProxy as IMicControlProcessTerminator. TerminateProcess ignores the
 * process id it is given and throws the value NativeObjectCall.Absent() returns, so no process is
 * affected through this proxy.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	internal class MicControlProcessTerminatorProxy : BaseProxy, IMicControlProcessTerminator
	{
		unsafe internal MicControlProcessTerminatorProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMicControlProcessTerminator.TerminateProcess(ulong @uniqueProcessId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
