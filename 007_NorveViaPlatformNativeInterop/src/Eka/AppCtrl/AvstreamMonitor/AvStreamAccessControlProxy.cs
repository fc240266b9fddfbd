/*
 * Wraps a native object pointer and service locator in BaseProxy to implement
 * IAvStreamAccessControl. Its one member, Disconnect, throws the value NativeObjectCall.Absent()
 * returns instead of reaching the native object.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
	internal class AvStreamAccessControlProxy : BaseProxy, IAvStreamAccessControl
	{
		unsafe internal AvStreamAccessControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
		bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAvStreamAccessControl.Disconnect() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
