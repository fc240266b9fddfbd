using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Фасад для паузы и возобновления защиты
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IProtectionPauseFacade</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/protectionpausefacade.h).
/// </remarks>
[Interface(Id = 2018156054)]
public interface IProtectionPauseFacade : IUnknownInterface, IDisposable
{
    /// <param name="disableProtection"><c>true</c>, если нужно приостановить защиту.</param>
    /// <param name="resumeTime">
    /// <para>Задержка в секундах перед возобновлением работы защиты</para>
    /// <para>Учитывается только если <paramref name="disableProtection"/> = <c>true</c>.</para>
    /// <para>Если 0 - защита приостановится<br/>
    /// Если значение не указано - будет выбрано значение по умолчанию, установленное в
    /// настройках продукта (фича в <c>IProductSettingsBalloonsFacade</c>).
    /// </para>
    /// </param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Pause([MarshalAs(UnmanagedType.U1)] bool disableProtection, uint? resumeTime);


    /// <returns>Состояние паузы.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsRunning();

    /// <returns>Доступна ли пауза.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool CanBeUsed();

    /// <summary>
    /// Returns a ResultCode, unlike TryResumeProtection, which returns a bool.
    /// </summary>
    ResultCode ResumeProtection();


    /// <summary>
    /// Bool variant of resuming, with a one-byte result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool TryResumeProtection();
}
