/*
 * Declares the guard object returned by IProductExitLocker.LockProductExit.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IProductExitLockGuard</c>.</para>
/// </summary>
[Interface(Id = 1918003644)]
public interface IProductExitLockGuard : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Releases the exit lock held by this guard. The result is a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Unlock();
}
