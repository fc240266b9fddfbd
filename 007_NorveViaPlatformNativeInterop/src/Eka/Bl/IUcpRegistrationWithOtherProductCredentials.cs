using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Registration that reuses another product's account, identified by accountId.
    /// </summary>
    [Interface(Id = 0x81b867f1)]
    public interface IUcpRegistrationWithOtherProductCredentials : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool StartRegistration(string accountId);
        [return: MarshalAs(UnmanagedType.U1)] bool DiscardRegistration(string accountId);
        /// <summary>
        /// Returns the id of the available registration, which can be passed to StartRegistration
        /// or DiscardRegistration.
        /// </summary>
        ResultCode GetAvailableRegistration(out string accountId);
    }
}
