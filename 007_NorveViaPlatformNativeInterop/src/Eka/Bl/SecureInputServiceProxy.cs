/*
 * Presents a native object as ISecureInputService through BaseProxy. All three members throw the
 * value NativeObjectCall.Absent() returns instead of answering, so availability checks,
 * registration and unregistration each end in an exception.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	internal class SecureInputServiceProxy : BaseProxy, ISecureInputService
	{
		unsafe internal SecureInputServiceProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISecureInputService.IsSecureInputAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The callback is neither stored nor referenced, so registering one keeps nothing alive on
        /// its behalf.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISecureInputService.RegisterInputClient(string @clientId, global::NorveVia.Platform.NativeInterop.Eka.Bl.ISecureInputCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISecureInputService.UnregisterInputClient(string @clientId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
