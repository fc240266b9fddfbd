/*
 * Declares the callback for CheckProfileExistenceAsync and CreateProfileAsync. OnSuccess carries
 * no data, OnError carries an Int32 result code, and the interface does not extend IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 581488004u)]
    public interface IProfileCompletionCallback: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnSuccess();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnError(System.Int32 resultCode);
    }
}
