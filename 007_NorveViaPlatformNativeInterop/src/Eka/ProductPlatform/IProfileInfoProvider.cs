using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IProfileInfoProvider</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/profileinfoprovider.h).</remarks>
[Interface(Id = 1397488656)]
public interface IProfileInfoProvider : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Проверяет профиль системы на отображение.
    /// </summary>
    /// <param name="profileName">Свойство видимости профиля системы.</param>
    /// <param name="isVisible">
    /// <para>[out] Возвращает <c>true</c>, если профиль имеет статус видимого профиля системы.</para>
    /// <para>Возвращает <c>false</c>, если профиль имеет статус скрытого профиля системы.</para>
    /// </param>
    /// <returns>
    /// <para><see cref="ResultCode.sOk"/>, если свойство профиля успешно получено.</para>
    /// <para><see cref="ResultCode.InvalidParameter"/>, если для получения свойства видимости профиля <paramref name="profileName"/> дан неверный параметр.</para>
    /// </returns>
    ResultCode GetProfileVisibilityProperty(string profileName, out bool isVisible);
}
