/*
 * Declares the native balloon notification queue. Each entry is a BalloonData with optional IPM
 * content, and reads are filtered by a BalloonUIState.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IBalloonQueue</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/balloonqueue.h).</para>
/// </remarks>
[Interface(Id = 1798113343)]
public interface IBalloonQueue : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Both the balloon and its content come back as out values, and ipmContent is declared
    /// nullable.
    /// </summary>
    ResultCode Pop(BalloonUIState uiState, out BalloonData blNotification, out IUnknownInterface? ipmContent);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Push(BalloonData notification, IUnknownInterface? ipmContent);

    /// <summary>
    /// The same tag is reported to IBalloonQueueEvents.OnBalloonsRemovedByTag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool RemoveByTag(string toastTag);

    /// <summary>
    /// Counts entries for the given uiState, the same filter that Pop takes.
    /// </summary>
    ulong GetQueueSize(BalloonUIState uiState);
}
