/*
 * Implements IIpmService2 over a native eka object and service locator kept by BaseProxy. All four
 * members throw the exception from NativeObjectCall.Absent(). As a result no content is fetched,
 * no callback is invoked, and SubscribeToContentUpdates never hands out the
 * ContentUpdateNotification2 its signature names.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
	// Ipm : IpmService2

	internal unsafe class IpmService2Proxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IIpmService2
	{
		internal IpmService2Proxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
		{
		}
        /// <summary>
        /// contentArray is an out parameter, but the throw comes first. So no IContentArray reaches
        /// the caller, and no ResultCode reports the failure.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ipm.IIpmService2.GetCustomizableContent(uint @serid, Locale @locale, out global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContentArray @contentArray) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The async variants throw synchronously, before any operationController exists, so there
        /// is nothing to cancel and the callback is never called.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ipm.IIpmService2.GetCustomizableContentArrayAsync(uint @serid, Locale @locale, global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContentArrayAsyncCallback2 @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ipm.IIpmService2.GetUpdatedCustomizableContentArrayAsync(uint @serid, Locale @locale, global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContentArrayAsyncCallback2 @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Ipm.ContentUpdateNotification2 global::NorveVia.Platform.NativeInterop.Eka.Ipm.IIpmService2.SubscribeToContentUpdates(uint @serid, Locale @locale) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
