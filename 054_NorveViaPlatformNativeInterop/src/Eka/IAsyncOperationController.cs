using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
    /// <summary>
    /// Provides synchronization over async operation completion or cancelling.
    /// </summary>
    [Details.Interface(Id = 0xEF80CE2C)]
    public interface IAsyncOperationController : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Waits for operation closed.
        /// </summary>
        /// <returns>True if operation specified by controller was closed.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Wait();

        /// <summary>
        /// Waits for operation closed during specified time.
        /// </summary>
        /// <param name="timeout">Maximum waiting time in milliseconds.</param>
        /// <returns>True if operation specified by controller was closed during the specified time.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool TimedWait(UInt32 timeout);

        /// <summary>
        /// Request operation to be canceled.
        /// </summary>
        /// <returns>SUCCESS code if request was accepted.</returns>
        ResultCode Cancel();
    }
}
