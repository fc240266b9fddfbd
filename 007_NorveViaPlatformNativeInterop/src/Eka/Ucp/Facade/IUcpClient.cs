/*
 * Account and registration commands for the client, which also inherits the status queries of
 * IUcpClientInfoProvider. Accounts are created through several overloads, from plain strings up to
 * a CreateNewAccountRequest. Registration takes a password, a token or an activation code.
 * Unregistering, product state reporting and retry timeout reset complete the set. Most methods
 * return a one-byte marshaled bool, while RegisterByUisToken and RegisterByActivationCode return a
 * ResultCode.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0x6A96C307)]
    public interface IUcpClient : IUnknownInterface, IUcpClientInfoProvider {
        /// <summary>
        /// CreateAccount2 adds the terms-of-use flag to CreateAccount's arguments; every bool flag
        /// travels as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CreateAccount2(
                string userName,
                string password,
                string countryCode,
                string locale,
                [MarshalAs(UnmanagedType.U1)] bool adCompliance,
                [MarshalAs(UnmanagedType.U1)] bool areTermsOfUseAccepted);

        [return: MarshalAs(UnmanagedType.U1)]
        bool CreateAccount(string userName, string password, string countryCode, string locale, [MarshalAs(UnmanagedType.U1)] bool adCompliance);

        [return: MarshalAs(UnmanagedType.U1)]
        bool CreateNewAccount2(string myAccountId, string password, [MarshalAs(UnmanagedType.U1)] bool adCompliance, string countryIsoCode);

        [return: MarshalAs(UnmanagedType.U1)]
        bool CreateNewAccount3(CreateNewAccountRequest data);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Register(string myAccountId, string password);

        /// <summary>
        /// Unlike Register, this reports through a ResultCode rather than a bool.
        /// </summary>
        ResultCode RegisterByUisToken(string myAccountId, string uisToken);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterByInstallerToken(string myAccountId, string userId, string installerToken);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterByDeviceRegistrationToken(string myAccountId, string token);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Reregister();

        [return: MarshalAs(UnmanagedType.U1)]
        bool ReregisterWithParams(ReregisterParams @params);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Unregister();

        [return: MarshalAs(UnmanagedType.U1)]
        bool UnregisterOnUninstall();

        [return: MarshalAs(UnmanagedType.U1)]
        bool UnregisterOnUninstallWithOptions(UnregisterOptions opt);

        [return: MarshalAs(UnmanagedType.U1)]
        bool CancelRegistration();

        /// <summary>
        /// Takes a global ProductState from the UcpClient namespace plus a list of state strings.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SendProductState(NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient.ProductState globalState, IList<string> states);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ResetRetryTimeout();

        ResultCode RegisterByActivationCode(RegisterByActivationCodeRequest request);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Start();
    }
}
