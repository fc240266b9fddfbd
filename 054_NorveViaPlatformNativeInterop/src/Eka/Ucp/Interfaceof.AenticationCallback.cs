/*
 * Declares the callback that IAccountAccessor's credential and authorization-code sign-in methods
 * report to. It delivers a UserAuthentication on success or an Int32 result code on error.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1454296549u)]
    public interface IAuthenticationCallback: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnSuccess(NorveVia.Platform.NativeInterop.Eka.Ucp.UserAuthentication authentication);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnError(System.Int32 resultCode);
    }
}
