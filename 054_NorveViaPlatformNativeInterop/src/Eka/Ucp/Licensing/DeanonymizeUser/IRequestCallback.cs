/*
 * Declares the callback for a deanonymize-user request, split into two methods. The completion
 * method takes a RequestResult; the error method takes an int32 result code and a RequestError.
 * Both return one-byte bools.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser
{
    [Interface(
        Id = 1093090176u
    )]
    public interface IRequestCallback : IDisposable, IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestDeanonymizeUserComplete(
            RequestResult info);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestDeanonymizeUserError(
            /*int32*/int result,
            RequestError info);
    }
}
