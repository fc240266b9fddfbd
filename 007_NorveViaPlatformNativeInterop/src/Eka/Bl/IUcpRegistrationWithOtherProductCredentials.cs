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
        /// <summary>
        /// Both calls report a result code, as their callers and the other copy of this interface read it.
        /// </summary>
        ResultCode StartRegistration(string accountId);
        ResultCode DiscardRegistration(string accountId);
        /// <summary>
        /// Returns the id of the available registration, which can be passed to StartRegistration
        /// or DiscardRegistration.
        /// </summary>
        ResultCode GetAvailableRegistration(out string accountId);
    }
}
