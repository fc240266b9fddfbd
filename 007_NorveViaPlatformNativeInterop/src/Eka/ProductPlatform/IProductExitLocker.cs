using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IProductExitLocker</c>.</para>
/// </summary>
[Interface(Id = 2706763347)]
public interface IProductExitLocker : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Запрещает выход из продукта
    /// </summary>
    IProductExitLockGuard LockProductExit();

    /// <summary>
    /// Проверяет, запрещен ли выход из продукта
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsProductExitLocked(ref bool isLocked);
}
