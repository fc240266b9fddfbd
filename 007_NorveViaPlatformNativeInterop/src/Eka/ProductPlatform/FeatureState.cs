namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Состояния функциональности.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::FeatureState</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/pfp.h).
/// </remarks>
public enum FeatureState : uint
{
    /// <summary>
    /// Explicit unsigned values fix the native numbering 0, 1 and 2; NotInstalled is the zero
    /// default.
    /// </summary>
    NotInstalled = 0U,
    Available = 1U,
    Blocked = 2U
}
