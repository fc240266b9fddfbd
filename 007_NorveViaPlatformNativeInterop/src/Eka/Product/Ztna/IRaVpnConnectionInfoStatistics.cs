/*
 * Declares a native interface that supplies remote-access VPN connection statistics into a
 * RaVpnConnectionInfo passed by the caller.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ztna;

/// <summary>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::Product::Ztna::IRaVpnConnectionInfoStatistics</c>.</para>
/// </summary>
[Interface(Id = 1341901548)]
public interface IRaVpnConnectionInfoStatistics : IUnknownInterface, IDisposable
{
    /// <summary>
    /// The bool result is marshalled as a single byte and is separate from the data placed in
    /// statistics.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetStatistics(RaVpnConnectionInfo statistics);
}
