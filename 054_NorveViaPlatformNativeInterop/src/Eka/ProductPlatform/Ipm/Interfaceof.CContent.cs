/*
 * Declares a content item and an indexed collection of items. IIpmNewsProvider.GetNewsWithContent
 * hands back the collection, and its Get yields IContent objects.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    /// <summary>
    /// The three getters return a bool status and write the id, the serial number or the attributes
    /// value through ref arguments. GetContent and GetContentCacheFolder return their values
    /// directly.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2681251100u)]
    public interface IContent: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetId(ref System.Guid contentId);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetSerId(ref System.UInt32 serid);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetAttributes(ref System.UInt32 attributes);
        NorveVia.Platform.NativeInterop.Details.EkaStruct GetContent();
        string GetContentCacheFolder();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IsDefault();
    }
    /// <summary>
    /// Get takes a UInt32 index, so a negative index cannot be expressed. Count and IsEmpty let
    /// callers check the size before indexing.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3292066274u)]
    public interface IContentArray: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent Get(System.UInt32 index);
        System.UInt32 Count();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IsEmpty();
    }
}
