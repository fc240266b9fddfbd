using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Провайдер для работы с флагами функциональности.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IFeatureFlags</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/featureflags.h).
/// </remarks>
[Interface(Id = 3478730220)]
public interface IFeatureFlags : IUnknownInterface, IDisposable
{
    /// <summary>
    /// One-byte bool result for the named feature.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFeatureEnabled(string featureId);

    /// <summary>
    /// The ResultCode reports the outcome; result holds the string only on success.
    /// </summary>
    ResultCode GetString(string featureId,out string result);
}
