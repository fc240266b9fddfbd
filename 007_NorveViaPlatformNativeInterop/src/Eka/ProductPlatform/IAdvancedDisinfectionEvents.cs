/*
 * Declares the native event interface for advanced disinfection. One callback fires when a start
 * is requested and another when disinfection has started.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IAdvancedDisinfectionEvents</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/advanced_disinfection_service.h).</para>
/// </remarks>
[Interface(Id = 1246579564)]
public interface IAdvancedDisinfectionEvents : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Both callbacks return a one-byte bool, and neither takes arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnAdvancedDisinfectionStartRequested();

    /// <summary>
    /// IAdvancedDisinfectionWatcher.IsAdvancedDisinfectionStarted can be polled for the same state
    /// instead of waiting for this event.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnAdvancedDisinfectionStarted();
}
