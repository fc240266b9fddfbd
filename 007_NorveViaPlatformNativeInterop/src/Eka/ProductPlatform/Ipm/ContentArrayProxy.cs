/*
 * Presents a native object as IContentArray through BaseProxy. Get, Count and IsEmpty each throw
 * the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm {

    using NativeLayouts.ProductPlatform.Ipm;
    using NativeLayouts;

  internal class ContentArrayProxy : BaseProxy, IContentArray
  {
    internal unsafe ContentArrayProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// No index is range-checked. Index 0, the last index and any out-of-range ulong all end in
        /// the same exception, and no IContent is returned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray.Get(ulong @index) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// A loop bounded by Count() therefore throws on its first call.
        /// </summary>
        ulong global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray.Count() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray.IsEmpty() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
