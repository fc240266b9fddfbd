/*
 * Per-user news access. GetNews takes the list by ref, so the provider can replace the caller's
 * list reference. GetNewsItemTag fills a ref string for one item. GetNewsWithContent instead
 * returns a ResultCode and gives an IContentArray through out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [Interface ( Id = 0xD2206363 )]
    public interface IIpmNewsProvider : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetNews ( ref IList<GenericNewsItem> news );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetNewsItemTag ( GenericNewsItem item, ref string tag );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool MarkNewsItemAsRead ( GenericNewsItem item );
        ResultCode GetNewsWithContent ( out IContentArray result );
    }
}
