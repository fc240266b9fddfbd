/*
 * Declares the native callback that asks the GUI to restart safely.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IGuiRestartControlEvents</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/guirestartcontrol.h).</para>
/// </remarks>
[Interface(Id = 2489618120)]
public interface IGuiRestartControlEvents : IUnknownInterface, IDisposable
{
    /// <summary>
    /// forceReboot arrives as a one-byte bool, and the handler's bool result is marshalled the same
    /// way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnRestartGuiSafelyRequest([MarshalAs(UnmanagedType.U1)] bool forceReboot);
}
