/*
 * Partner-facing registration. RegisterByAuthorizationCode takes an authorization code string and
 * returns a one-byte bool. RegisterPartnerLicense takes no arguments and returns a ResultCode.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0xFDC9AF2B)]
    public interface IUcpPartnerFacade : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterByAuthorizationCode(string authorizationCode);

        ResultCode RegisterPartnerLicense();
    }
}
