/*
 * Binds a native object and service locator to IContentArray through BaseProxy. Count, Get and
 * IsEmpty are implemented explicitly and throw the exception that NativeObjectCall.Absent returns.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  internal class ContentArrayProxy : BaseProxy, IContentArray
  {
    internal unsafe ContentArrayProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        uint global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContentArray.Count() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Get throws before it looks at the index, so no index value is checked.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContent global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContentArray.Get(uint @index) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContentArray.IsEmpty() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
