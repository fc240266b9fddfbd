/*
 * Event sink for partner license registration. Success delivers a PartnerLicenseInfo, and an error
 * delivers only an int code. Both return bools marshaled as one byte.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0xA2486762)]
    public interface IRegisterPartnerLicenseEvent2 : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRegisterPartnerLicenseSuccess(PartnerLicenseInfo result);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRegisterPartnerLicenseError(int result);
    }
}
