using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Сервис для получения информации о совместимости компонентов защиты устройства.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IDeviceGuardCompatibilityState</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/deviceguardcompatibilitystate.h).
/// </remarks>
[Interface(Id = 1869626439)]
public interface IDeviceGuardCompatibilityState : IUnknownInterface, IDisposable
{
    /// <param name="state"> [out] Состояние совместимости компонента защиты устройства.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetDeviceGuardCompatibilityState(ref DeviceGuardCompatibilityState state);
}
