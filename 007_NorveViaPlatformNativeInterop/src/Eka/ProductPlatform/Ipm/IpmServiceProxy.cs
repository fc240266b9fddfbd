using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm {
    using NativeLayouts.ProductPlatform.Ipm;
    using NativeLayouts;

  /// <summary>
  /// Managed proxy for the native in-product messaging service, lifetime managed by BaseProxy.
  /// </summary>
  internal class IpmServiceProxy : BaseProxy, IIpmService
  {
    internal unsafe IpmServiceProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmService.GetCustomizableContent(uint @contentTypeId, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Locale @locale, out global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray @contentArray) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmService.GetCustomizableContentAsync(uint @contentTypeId, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Locale @locale, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentAsyncCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmService.GetUpdatedCustomizableContentAsync(uint @contentTypeId, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Locale @locale, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentAsyncCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.ContentUpdateNotification global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmService.SubscribeToContentUpdates(uint @contentTypeId, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Locale @locale) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
