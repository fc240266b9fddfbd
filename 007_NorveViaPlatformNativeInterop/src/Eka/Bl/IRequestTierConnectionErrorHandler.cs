using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Represent interface for handling request tier connection error events.
    /// </summary>
    [Interface(Id = 1154589148)]
    public interface IRequestTierConnectionErrorHandler : IUnknownInterface, IRequestTierErrorHandler, System.IDisposable
    {
        /// <summary>
        /// Retry a last request for delivering request tier.
        /// </summary>
        /// <returns>Returns true if retry is success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Retry();
    }
}
