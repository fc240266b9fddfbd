/*
 * Callbacks about the account. A status change reports activation as a flag plus an expiry date,
 * while account creation and registration failures each carry an int error code. Both the
 * isActivated argument and every bool return cross the interop boundary as single bytes.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [Interface(Id = 0x90DDB288)]
    public interface IUcpAccountStatusEvent : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnAccountStatusChanged([MarshalAs(UnmanagedType.U1)] bool isActivated, DateTime expiryDate);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnAccountCreationFailed(int errorCode);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRegistrationFailed(int errorCode);
    };  // IUcpAccountStatusEvent
}
