/*
 * Declares the completion callbacks for IAccountAccessor's two-factor sign-in and credential
 * sign-up methods. Each delivers, in one call, an Int32 result code, the SessionParams and the
 * session object that was created.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3128188067u)]
    public interface ICreateSignInSessionCompletionCallback: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool SignInSessionCreated(System.Int32 resultCode, NorveVia.Platform.NativeInterop.Eka.Ucp.SessionParams info, NorveVia.Platform.NativeInterop.Eka.Ucp.ISignInSession signInSession);
    }
    /// <summary>
    /// Mirrors the sign-in callback, with an ISignUpSession in place of the ISignInSession.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2271666508u)]
    public interface ICreateSignUpSessionCompletionCallback: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool SignUpSessionCreated(System.Int32 resultCode, NorveVia.Platform.NativeInterop.Eka.Ucp.SessionParams info, NorveVia.Platform.NativeInterop.Eka.Ucp.ISignUpSession signUpSession);
    }
}
