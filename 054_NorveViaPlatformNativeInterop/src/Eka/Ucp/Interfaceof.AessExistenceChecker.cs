/*
 * Declares the per-account checker that IAccountAccessor creates. It inherits RenewCaptchaAsync
 * from ISessionBase and offers four ways to start a check, all of which report to an
 * IAccountCheckCompletionCallback.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1060831138u)]
    public interface IAccountExistenceChecker: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, NorveVia.Platform.NativeInterop.Eka.Ucp.ISessionBase, System.IDisposable
    {
        NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController CheckAccountAsync(NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountCheckCompletionCallback completionCallback);
        /// <summary>
        /// This overload returns a ResultCode and gives the controller through out, whereas the one
        /// above returns the controller directly. The captcha variants take either a plain string
        /// or a CaptchaAnswer.
        /// </summary>
        ResultCode CheckAccountAsync(NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountCheckCompletionCallback completionCallback, out NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController operationController);
        NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController CheckAccountWithCaptchaAsync(System.String recognizedCaptcha, NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountCheckCompletionCallback completionCallback);
        NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController CheckAccountWithCaptchaAsync2(NorveVia.Platform.NativeInterop.Eka.Ucp.CaptchaAnswer captchaAnswer, NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountCheckCompletionCallback completionCallback);
    }
}
