/*
 * Callback for the VPN license info request, receiving an int result with a
 * LicenseInfoForVpnResult and returning a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0xABC03CE8)]
    public interface ILicenseInfoForVpnRequestCallback : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestLicenseInfoCompleted(int result, LicenseInfoForVpnResult info);
    }
}
