/*
 * Declares a single query that reports whether split tunneling is supported, as a bool marshaled
 * as one byte. The interface is also IDisposable.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services
{
    [Interface(
        Id = 1331950957u
    )]
    public interface ISplitTunnelingSupportState : IDisposable, IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSupported();
    }
}
