/*
 * Declares native queries and notifications about the advanced disinfection flow and the cleanup
 * and full-scan steps that follow it. Each call returns a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IAdvancedDisinfectionWatcher</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/advanced_disinfection_service.h).</para>
/// </remarks>
[Interface(Id = 1620814157)]
public interface IAdvancedDisinfectionWatcher : IUnknownInterface, IDisposable
{
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsAdvancedDisinfectionStarted();

    /// <summary>
    /// Consulted before launching the cleanup wizard. SetAvzCleanUpWizardStarted then records that
    /// the wizard was launched.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ShouldStartAVZCleanupAfterAdvancedDisinfection();

    [return: MarshalAs(UnmanagedType.U1)]
    bool SetAvzCleanUpWizardStarted();

    /// <summary>
    /// Whether the scan started is written through isScanStarted, separately from the returned
    /// bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool UiIsReadyForSpecialFullScanAfterAD(ref bool isScanStarted);
}
