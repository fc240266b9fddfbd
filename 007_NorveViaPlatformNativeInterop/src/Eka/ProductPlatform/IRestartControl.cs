using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Сервис управления перезагрузкой Aws и GUI.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IRestartControl</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/restartcontrol.h).
/// </remarks>
[Interface(Id = 3324973097)]
public interface IRestartControl : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Перезагрузить сервисную часть продукта.
    /// </summary>
    /// <returns>Результат выполнения перезагрузки сервиса.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool RestartService();

    /// <summary>
    /// Перезагрузить GUI с неперезагружаемыми фоновыми процессами.
    /// </summary>
    /// <returns>Результат выполнения перезагрузки приложения.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool RestartApplication();

    /// <summary>
    /// Перезагружает операционную систему.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool RestartOs();

    /// <summary>
    /// Перезагружает процесс с переданным идентификатором.
    /// </summary>
    /// <param name="pid">Идентификатор процесса.</param>
    /// <returns>Результат выполнения перезагрузки процесса.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool RestartProcess(long pid);

    /// <summary>
    /// Перезагрузить GUI с переданными аргументами командной строки.
    /// </summary>
    /// <param name="parameters">Аргументы командной строки.</param>
    /// <returns>Результат выполнения перезагрузки приложения.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool RestartApplicationWithParameters(string parameters);

    /// <summary>
    /// Перезагрузить сервис с переданными аргументами командной строки.
    /// </summary>
    /// <param name="parameters">Аргументы командной строки.</param>
    /// <returns>Результат выполнения перезагрузки приложения.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool RestartServiceWithParameters(string parameters);
}
