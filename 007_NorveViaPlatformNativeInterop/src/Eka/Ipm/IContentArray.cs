/*
 * Read-only indexed collection of content items. Count gives the size, Get returns the item at an
 * unsigned index, and IsEmpty reports whether the collection holds none.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=358830457)]
    public interface IContentArray : IUnknownInterface, IDisposable
    {
        uint Count();

        IContent Get(uint index);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IsEmpty();
    }
}
