/*
 * Declares the callback that ISessionBase.RenewCaptchaAsync reports to. It delivers the new
 * Captcha on success or an Int32 result code on error, and it does not extend IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2263083089u)]
    public interface ICaptchaRenewalCallback2: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnCaptchaRenewed(NorveVia.Platform.NativeInterop.Eka.Ucp.Captcha newCaptcha);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnError(System.Int32 resultCode);
    }
}
