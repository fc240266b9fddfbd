/*
 * Declares a native controller that forces thread visibility on or off for a process.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Utils;

/// <summary>Контроллер видимости потоков.</summary>
[Interface(Id = 2285207679)]
public interface IThreadVisibilityController : IUnknownInterface, IDisposable
{
    /// <summary>
    /// visible crosses the boundary as one byte, and the outcome comes back as a ResultCode rather
    /// than a bool.
    /// </summary>
    ResultCode SetThreadVisibilityForced(long pid, [MarshalAs(UnmanagedType.U1)] bool visible);
}
