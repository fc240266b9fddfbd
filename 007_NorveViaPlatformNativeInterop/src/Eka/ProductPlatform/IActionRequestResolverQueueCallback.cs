/*
 * Declares the callback passed to IActionRequestResolverQueueFactory.GetQueue. Through it the
 * queue reports that its contents changed, so the handler can check IsEmpty or call
 * ResolveNextAction.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IActionRequestResolverQueueCallback</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/actionrequestresolver.h).</para>
/// </remarks>
[Interface(Id = 3024558796)]
public interface IActionRequestResolverQueueCallback : IUnknownInterface
{
    /// <summary>
    /// Carries no data about what changed, and returns a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnQueueChanged();
}
