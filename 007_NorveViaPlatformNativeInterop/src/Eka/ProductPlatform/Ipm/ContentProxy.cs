/*
 * Presents a native object as IContent through BaseProxy. Each of its six members, from GetId to
 * IsDefault, throws the exception returned by NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm {

    using NativeLayouts.ProductPlatform.Ipm;
    using NativeLayouts;

  internal class ContentProxy : BaseProxy, IContent
  {
    internal unsafe ContentProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// The ref Guid, serid and attributes arguments keep whatever value the caller passed in,
        /// since the throw comes before any write.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent.GetId(ref global::System.Guid @contentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent.GetSerId(ref uint @serid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent.GetAttributes(ref uint @attributes) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No EkaStruct is built; the call ends in the exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent.GetContent() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Callers receive no folder string, not even an empty one.
        /// </summary>
        string global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent.GetContentCacheFolder() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// IsDefault returns neither true nor false, so a caller checking for default content gets
        /// the exception instead of an answer.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent.IsDefault() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
