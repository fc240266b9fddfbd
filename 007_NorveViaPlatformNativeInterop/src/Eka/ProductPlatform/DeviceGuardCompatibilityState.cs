namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Состояние совместимости компонента защиты устройства.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::DeviceGuardCompatibilityState</c>.
/// </remarks>
public enum DeviceGuardCompatibilityState : uint
{
    /// <summary>
    /// NotCompatible is 0, so an unset state reads as not compatible.
    /// </summary>
    NotCompatible = 0,
    Compatible,
    CompatibleLegacyDrivers,
    // The state the threats-and-exclusions page hides its option for; not pinned by the code: the next free value.
    NotPresent
}
