/*
 * Status queries on the client. Connection status, activation state with expiry date, confirmation
 * state and anonymous state fill ref parameters and return one-byte bools. Owner and user ids come
 * back through ref strings with a ResultCode. RequestAccountStatusUpdate asks for a fresh status.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0xCC2552BB)]
    public interface IUcpClientInfoProvider : IUnknownInterface {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetConnectionStatus(ref ConnectionStatus status);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAccountActivationStatus(ref ActivationState activationStatus, ref DateTime expiryDate);

        ResultCode GetUcpOwnerId(ref string myAccountId);

        ResultCode GetUserId(ref string userId);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RequestAccountStatusUpdate();

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetConfirmationState(ref RegistrationConfirmationState state);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAnonymousState(ref AccountAnonymousState state);
    }
}
