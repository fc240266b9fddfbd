/*
 * Declares the native facade for reading and writing performance monitor service settings.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Product.Performance;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// <para>Фасад для работы с настройками сервиса "Монитор производительности".</para>
/// <para>Сопоставлено с IPerformanceMonitorServiceSettingsFacade (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/performancemonitorservicesettings.h).</para>
/// </summary>
[Interface(Id = 3074636774)]
public interface IPerformanceMonitorServiceSettingsFacade : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Writing takes the settings by value and reports only a ResultCode. GetSettings, by contrast,
    /// fills a ref argument and returns a one-byte bool.
    /// </summary>
    ResultCode SetSettingsAsync(PerformanceMonitorServiceSettings settings);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetSettings(ref PerformanceMonitorServiceSettings settings);
}
