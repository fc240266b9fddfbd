/*
 * Declares the callback for changing an authentication factor. It has two success methods,
 * carrying AuthFactorParams or AuthFactorChangedResult, and an error method carrying an Int32
 * result code.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 4078864123u)]
    public interface IChangeAuthFactorCallback: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// AuthFactorParams is also the payload of
        /// ISecretCodeRenewalCallback2.OnSecretCodeRenewed2.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnAuthFactorChanged(NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorParams @params);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnAuthFactorChanged2(NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorChangedResult result);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnError(System.Int32 resultCode);
    }
}
