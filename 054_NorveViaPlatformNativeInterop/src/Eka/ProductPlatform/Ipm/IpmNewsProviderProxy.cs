/*
 * Presents a native eka.IObject as IIpmNewsProvider through BaseProxy. All four explicit interface
 * methods throw the exception from NativeObjectCall.Absent(), so none of their ref or out
 * parameters is written.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    internal class IpmNewsProviderProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IIpmNewsProvider
    {
        unsafe internal IpmNewsProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// The ref news list is left as the caller passed it, since the throw comes first.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider.GetNews(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.GenericNewsItem> @news) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The item is not read, and tag keeps the value the caller passed in.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider.GetNewsItemTag(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.GenericNewsItem @item, ref string @tag) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No item is marked as read, because the call throws.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider.MarkNewsItemAsRead(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.GenericNewsItem @item) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// result stays unassigned, and no ResultCode is returned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider.GetNewsWithContent(out global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
