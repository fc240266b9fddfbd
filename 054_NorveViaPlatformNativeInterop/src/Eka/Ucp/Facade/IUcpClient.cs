/*
 * Declares the client that creates accounts, registers with an account id by password or by one of
 * several tokens, unregisters, and sends product state, along with the
 * RegistrationConfirmationState enum. IUcpClient also inherits IUcpClientInfoProvider, so one
 * reference both issues these commands and reads connection, activation and confirmation state.
 * Most commands answer with a one-byte bool, but RegisterByUisToken and RegisterByActivationCode
 * return a ResultCode.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [Interface(Id = 0x6A96C307)]
    public interface IUcpClient : IUnknownInterface, IUcpClientInfoProvider, IDisposable
    {
        /// <summary>
        /// CreateAccount2 takes the same inputs as CreateAccount plus areTermsOfUseAccepted, and
        /// each bool flag is marshalled as a single byte.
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
        bool CreateAccount(
            string userName,
            string password,
            string countryCode,
            string locale,
            [MarshalAs(UnmanagedType.U1)] bool adCompliance);

        /// <summary>
        /// CreateNewAccount2 takes an account id and a country ISO code instead of a user name and
        /// locale. CreateNewAccount3 takes all its inputs bundled in one CreateNewAccountRequest.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CreateNewAccount2(
            string myAccountId,
            string password,
            [MarshalAs(UnmanagedType.U1)] bool adCompliance,
            string countryIsoCode);

        [return: MarshalAs(UnmanagedType.U1)]
        bool CreateNewAccount3(CreateNewAccountRequest data);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Register(
            string myAccountId,
            string password);

        /// <summary>
        /// Unlike the other Register methods this one returns a ResultCode, so the caller has to
        /// test the code rather than a true or false.
        /// </summary>
        ResultCode RegisterByUisToken(
            string myAccountId,
            string uisToken);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterByInstallerToken(
            string myAccountId,
            string userId,
            string installerToken);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterByDeviceRegistrationToken(
            string myAccountId,
            string token);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Reregister();

        /// <summary>
        /// params is a C# keyword, which is why the parameter name carries the @ prefix.
        /// </summary>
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
        /// The global state is typed by UcpClient.ProductState, which lives outside this Facade
        /// namespace, and the list of strings is passed alongside it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SendProductState(
            NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient.ProductState globalState,
            IList<string> states);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ResetRetryTimeout();

        /// <summary>
        /// Like RegisterByUisToken, this answers with a ResultCode, but it takes its inputs bundled
        /// in a request object.
        /// </summary>
        ResultCode RegisterByActivationCode(RegisterByActivationCodeRequest request);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Start();
    }   // IUcpClient

    /// <summary>
    /// Unconfirmed is 0, Confirmed is 1 and Unknown is 2, and the aliases below add names without
    /// adding values.
    /// </summary>
    public enum RegistrationConfirmationState : uint
    {
        Unconfirmed,
        Confirmed,
        Unknown,

        // Other spellings the callers use: NotConfirmed (part 010); Empty (part 055) and Error
        // (part 029) stand where the other callers start from Unknown before the client fills the
        // state in, and Error is what a failed read reports.
        NotConfirmed = Unconfirmed,
        /// <summary>
        /// Empty and Error both equal Unknown, which is 2, so a switch can use only one of these
        /// three names as a case label. A second one would be a duplicate label and would not
        /// compile.
        /// </summary>
        Empty = Unknown,
        Error = Unknown
    }
}
