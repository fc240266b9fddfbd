using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IAggregatedSettingsApplier</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/aggregatedsettingsapplier.h).</para>
/// </remarks>
[Interface(Id = 12486631)]
public interface IAggregatedSettingsApplier : IUnknownInterface, IDisposable
{
    /// <summary>
    /// На вход функция принимает новые значения настроек в формате <see cref="AggregatedSettings"/>,
    /// их сравнение со старыми значениями и задачи об обновлении конфигурации с помощью функций из <see cref="IAggregatedSettingsModifier"/>.
    /// </summary>
    /// <param name="operationController">
    /// Класс для управления выполнением асинхронной операции, результат которой передается в out-параметре <paramref name="operationController"/>.
    /// </param>
    ResultCode ApplySettings(AggregatedSettings settings, IAggregatedSettingsModifier modifier, out IAsyncOperationController operationController);
}
