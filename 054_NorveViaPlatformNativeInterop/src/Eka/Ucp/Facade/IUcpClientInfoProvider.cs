/*
 * Queries on client state. Each getter takes its result by ref, so the caller must pass an
 * initialized variable that the implementation can overwrite. GetUcpOwnerId and GetUserId report
 * success as a ResultCode, while the other getters report it as a one-byte bool.
 * RequestAccountStatusUpdate takes no argument and returns only a bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [Interface(Id = 0xCC2552BB)]
    public interface IUcpClientInfoProvider : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetConnectionStatus(ref ConnectionStatus status);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAccountActivationStatus(
            ref ActivationState activationStatus,
            ref DateTime expiryDate);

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
