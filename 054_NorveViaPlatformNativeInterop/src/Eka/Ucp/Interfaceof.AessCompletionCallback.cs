/*
 * Declares the callback that IAccountExistenceChecker's check methods report to. Success delivers
 * an AccountCheckResult, a captcha failure delivers its result code with CaptchaErrorParams, and
 * OnError delivers only an Int32 result code.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2291349177u)]
    public interface IAccountCheckCompletionCallback: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnSuccess(NorveVia.Platform.NativeInterop.Eka.Ucp.AccountCheckResult result);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnCaptchaError(System.Int32 resultCode, NorveVia.Platform.NativeInterop.Eka.Ucp.CaptchaErrorParams param);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnError(System.Int32 resultCode);
    }
}
