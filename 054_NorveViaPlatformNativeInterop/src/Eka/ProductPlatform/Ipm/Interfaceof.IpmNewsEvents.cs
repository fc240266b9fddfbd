/*
 * Declares the in-product news contracts. A factory returns a provider for a given userSid, and
 * that provider lists, tags and marks news items and returns content arrays. The event interface's
 * OnNewsChanged carries no data, so a receiver has to ask the provider for the current news.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 641627498u)]
    public interface IIpmNewsEvents: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnNewsChanged();
    }
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3525337955u)]
    public interface IIpmNewsProvider: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// GetNews returns a list and GetNewsItemTag a string, each through a ref argument, with a
        /// bool status as the return value. GetNewsWithContent instead returns a ResultCode and
        /// passes its IContentArray through out.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetNews(ref System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.GenericNewsItem> news);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetNewsItemTag(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.GenericNewsItem item, ref System.String tag);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool MarkNewsItemAsRead(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.GenericNewsItem item);
        ResultCode GetNewsWithContent(out NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray result);
    }
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1294553855u)]
    public interface IIpmNewsProviderFactory: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider GetIpmNewsProvider(System.String userSid);
    }
}
