/*
 * Declares the callbacks raised by the balloon queue.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IBalloonQueueEvents</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/balloonqueue.h).</para>
/// </remarks>
[Interface(Id = 2276327399)]
public interface IBalloonQueueEvents : IUnknownInterface, IDisposable
{
    /// <summary>
    /// A cue to call IBalloonQueue.Pop. It carries no balloon itself.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnBalloonQueueNotEmpty();

    /// <summary>
    /// toastTag is the tag that was passed to IBalloonQueue.RemoveByTag, so a handler can drop
    /// matching balloons it already shows.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnBalloonsRemovedByTag(string toastTag);
}
