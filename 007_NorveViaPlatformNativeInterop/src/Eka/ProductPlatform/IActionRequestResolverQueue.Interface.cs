using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IActionRequestResolverQueue</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/actionrequestresolver.h).</para>
/// <para>Интерфайс получен из защищённой очереди <c>IActionRequestResolver</c>.
/// Объекты, выполняющие запросы, помещаются в очередь с помощью <c>EnqueueResolver</c>.
/// При выполнении запроса (или вызова attention), выполняются резолверы, заменившие их в очереди.</para>
/// </remarks>
[Interface(Id = 1609814555)]
public interface IActionRequestResolverQueue : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Hands the given resolver to the queue; one-byte bool result reports whether that succeeded.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ResolveNextAction(IActionRequestResolver resolver);

    /// <summary>
    /// One-byte bool; true means no resolvers are waiting in the queue.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsEmpty();
}
