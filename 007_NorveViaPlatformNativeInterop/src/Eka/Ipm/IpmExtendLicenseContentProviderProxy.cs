/*
 * Presents a native object as IIpmExtendLicenseContentProvider by handing its pointer and service
 * locator to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm {
    using NativeLayouts.Ipm;
    using NativeLayouts.Ipm.IpmContent.Response.V1.Info;
    using NativeLayouts;

  internal class IpmExtendLicenseContentProviderProxy : BaseProxy, IIpmExtendLicenseContentProvider
  {
    internal unsafe IpmExtendLicenseContentProviderProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// The exception from NativeObjectCall.Absent() is thrown before licenseIds or callback is
        /// touched. The callback is therefore never invoked, operationController is never assigned
        /// and no ResultCode is returned. A null or empty license list ends the same way.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ipm.IIpmExtendLicenseContentProvider.GetExtendLicenseContentAsync(global::System.Collections.Generic.IList<global::System.Guid> @licenseIds, global::NorveVia.Platform.NativeInterop.Eka.Ipm.IExtendLicenseContentAsyncCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
