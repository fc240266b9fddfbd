using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IActionRequestResolver</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/actionrequestresolver.h).</para>
/// </remarks>
[Interface(Id = 2905296977)]
public interface IActionRequestResolver : IUnknownInterface
{
    /// <returns>Токен для отмены запроса.</returns>
    ICancellable ResolveActionAsync(uint actionId, EkaStruct request, IRequestCompleteCallback callback);
}
