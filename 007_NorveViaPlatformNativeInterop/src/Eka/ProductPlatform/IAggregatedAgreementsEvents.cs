/*
 * Declares the native callback raised when an agreement acceptance fact changes.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IAggregatedAgreementsEvents</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/agreements.h).</para>
/// </remarks>
[Interface(Id = 710635311)]
public interface IAggregatedAgreementsEvents : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Only the single changed AcceptanceFact arrives. A handler needing other facts can read them
    /// through IAgreementsService.GetAgreementAcceptedFactEx.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnAcceptanceFactChanged(AcceptanceFact changedFact);
}
