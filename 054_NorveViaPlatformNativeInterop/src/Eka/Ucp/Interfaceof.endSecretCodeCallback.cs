/*
 * Declares a secret-code sending callback that extends ISessionCompleteCallback with a secret-code
 * error method. Also declares ISessionBase, whose RenewCaptchaAsync is inherited by
 * IAccountExistenceChecker.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 670554820u)]
    public interface ISendSecretCodeCallback: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, NorveVia.Platform.NativeInterop.Eka.Ucp.ISessionCompleteCallback
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnSecretCodeError(System.Int32 resultCode, NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeErrorParams @params);
    }
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2849348869u)]
    public interface ISessionBase: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Renewal reports to an ICaptchaRenewalCallback2 and returns an IAsyncOperationController
        /// for the running operation.
        /// </summary>
        NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController RenewCaptchaAsync(NorveVia.Platform.NativeInterop.Eka.Ucp.ICaptchaRenewalCallback2 completionCallback);
    }
}
