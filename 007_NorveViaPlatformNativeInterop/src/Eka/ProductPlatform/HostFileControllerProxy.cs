/*
 * Presents a native object as IHostFileController through BaseProxy. CheckHostsFile and
 * CureHostsFile both throw the exception from NativeObjectCall.Absent().
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    using NativeLayouts;
    using NativeLayouts.ProductPlatform;

  internal class HostFileControllerProxy : BaseProxy, IHostFileController
  {
    internal unsafe HostFileControllerProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// The throw leaves the ref badRecords list as the caller passed it, null or not, so no bad
        /// host records are added to it.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IHostFileController.CheckHostsFile(ref IList<string> @badRecords) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IHostFileController.CureHostsFile() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
