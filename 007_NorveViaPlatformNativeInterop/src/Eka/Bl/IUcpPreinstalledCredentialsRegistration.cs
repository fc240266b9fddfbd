/*
 * Drives registration with preinstalled credentials: start it, discard it, check whether it is
 * available, and read the account id that goes with it.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x88684d21)]
    public interface IUcpPreinstalledCredentialsRegistration : IUnknownInterface, IDisposable
    {
        ResultCode StartRegistration();
        /// <summary>
        /// The one-byte bool argument chooses whether discarding also unregisters UCP.
        /// </summary>
        ResultCode DiscardRegistration([MarshalAs(UnmanagedType.U1)] bool unregisterUcp);
        [return: MarshalAs(UnmanagedType.U1)] bool IsRegistrationAvailable();
        /// <summary>
        /// Both out values are meaningful only when the result reports success.
        /// </summary>
        ResultCode GetRegistrationAccountId(out string accountId, out bool isPreinstalled);
    }
}
