/*
 * Event sink for account status. A change reports activation as a one-byte bool together with an
 * expiry DateTime. Account creation and registration failures each report only an int error code.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0x90DDB288)]
    public interface IUcpAccountStatusEvent : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnAccountStatusChanged([MarshalAs(UnmanagedType.U1)] bool isActivated, DateTime expiryDate);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnAccountCreationFailed(int errorCode);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRegistrationFailed(int errorCode);
    }
}
