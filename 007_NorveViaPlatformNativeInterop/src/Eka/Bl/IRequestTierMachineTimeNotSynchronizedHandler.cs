using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Represent interface for handling events when machine time is not synchronized during request tier activation.
    /// </summary>
    [Interface(Id = 3078966072)]
    public interface IRequestTierMachineTimeNotSynchronizedHandler : IUnknownInterface, IRequestTierHandler, System.IDisposable
    {
        /// <summary>
        /// Gets machine time.
        /// </summary>
        /// <returns>Machine time.</returns>
        DateTime GetLocalTime();

        /// <summary>
        /// Gets server time.
        /// </summary>
        /// <returns>Server time.</returns>
        DateTime GetServerTime();

        /// <summary>
        /// Retry a using last server for request tier activation.
        /// </summary>
        /// <returns>Retry is success or not.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Retry();
    }
}
