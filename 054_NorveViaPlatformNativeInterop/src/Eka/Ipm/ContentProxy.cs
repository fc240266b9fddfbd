/*
 * Binds a native object and service locator to IContent through BaseProxy. Its six explicit
 * IContent members all throw the exception from NativeObjectCall.Absent, so none of them returns a
 * value.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  internal class ContentProxy : BaseProxy, IContent
  {
    internal unsafe ContentProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// The throw happens before any assignment, so the caller's ref contentId, serid or
        /// attributes variable keeps the value it already had.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContent.GetId(ref global::System.Guid @contentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContent.GetSerId(ref uint @serid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContent.GetAttributes(ref uint @attributes) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// These members are explicit implementations, reachable only through an IContent
        /// reference.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContent.GetContent() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        string global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContent.GetContentCacheFolder() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ipm.IContent.IsDefault() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
