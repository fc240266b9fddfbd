/*
 * Declares the callback for secret-code renewal. OnSecretCodeRenewed carries SecretCodeParams,
 * OnSecretCodeRenewed2 carries an Int32 status with AuthFactorParams, and OnError carries an Int32
 * result code.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2505577252u)]
    public interface ISecretCodeRenewalCallback2: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnSecretCodeRenewed(NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams @params);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnError(System.Int32 resultCode);
        /// <summary>
        /// status is a raw Int32 passed beside the params, separate from the OnError path.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnSecretCodeRenewed2(System.Int32 status, NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorParams @params);
    }
}
