/*
 * Interface to one native content item. Its id, serial id and attributes come back through ref
 * arguments with a one-byte bool result. The content itself, its cache folder and whether it is
 * the default are returned directly.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=3303021433)]
    public interface IContent : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetId(ref Guid contentId);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSerId(ref uint serid);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAttributes(ref uint attributes);

        EkaStruct GetContent();

        string GetContentCacheFolder();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsDefault();
    }
}
