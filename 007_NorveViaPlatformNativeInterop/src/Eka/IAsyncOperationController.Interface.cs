/*
 * Controls an asynchronous operation through an interface tagged with a numeric Id. Wait and
 * TimedWait return bools marshaled as one byte (U1), and Cancel returns a ResultCode.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
    [Details.Interface(Id = 0xEF80CE2C)]
    public interface IAsyncOperationController : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Wait();
        [return: MarshalAs(UnmanagedType.U1)]
        bool TimedWait(UInt32 timeout);
        ResultCode Cancel();
    }
}
