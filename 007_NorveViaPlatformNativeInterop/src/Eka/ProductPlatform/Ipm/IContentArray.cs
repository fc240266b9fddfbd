/*
 * A read-only indexed sequence of IContent items. Get takes a ulong index, the same type that
 * Count returns, and IsEmpty answers as a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [Interface ( Id = 0xC438F1E2 )]
    public interface IContentArray : IUnknownInterface, IDisposable
    {
        IContent Get ( ulong index );
        ulong Count();
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool IsEmpty();
    }
}
