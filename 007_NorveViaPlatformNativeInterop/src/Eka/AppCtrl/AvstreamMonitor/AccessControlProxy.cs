using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
	/// <summary>
	/// Managed proxy over the native access control (the factory's case 4227729279). The webcam usage
	/// view model casts the control it got to IAvStreamAccessControl to disconnect the stream, so the
	/// proxy carries that interface too.
	/// </summary>
	internal class AccessControlProxy : BaseProxy, IAccessControl, IAvStreamAccessControl
	{
		unsafe internal AccessControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
		bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAvStreamAccessControl.Disconnect() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
