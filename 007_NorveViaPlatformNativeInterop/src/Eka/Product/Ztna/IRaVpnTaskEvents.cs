/*
 * Declares the native callback invoked when a remote-access VPN connection changes state.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ztna;

/// <summary>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::Product::Ztna::IRaVpnTaskEvents</c>.</para>
/// </summary>
[Interface(Id = 3350328103)]
public interface IRaVpnTaskEvents : IUnknownInterface, IDisposable
{
    /// <summary>
    /// The current connection info arrives in connectionInfo, and the handler's bool reply is
    /// marshalled as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnConnectionStateChanged(RaVpnConnectionInfo connectionInfo);
}
