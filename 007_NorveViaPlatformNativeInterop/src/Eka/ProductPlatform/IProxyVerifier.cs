using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Провайдер для проверки учетных данных прокси.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IProxyVerifier</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/proxyverifier.h).
/// </remarks>
[Interface(Id = 3599443550)]
public interface IProxyVerifier : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Returns the verification result directly rather than through a result code.
    /// </summary>
    ProxyVerificationResult CheckProxyCredentials(ProxyEndpoint proxyEndpoint, ProxyCredentials proxyCredentials);
}
