/*
 * Callback for a deanonymize user request. Completion receives a RequestResult, and errors receive
 * an int code with RequestError details. Both return one-byte marshaled bools.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser {
    [Interface(Id = 0x41273B80)]
    public interface IRequestCallback : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestDeanonymizeUserComplete(RequestResult info);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestDeanonymizeUserError(int result, RequestError info);
    }
}
