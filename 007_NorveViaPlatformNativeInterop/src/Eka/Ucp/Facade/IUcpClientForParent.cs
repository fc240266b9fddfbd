/*
 * Client operations for a parent account, which also inherits GetSharedDeviceJid from
 * ISharedDeviceJidProvider. It starts two-factor sign-in and sign-up sessions and creates and
 * registers the parent account. It also manages child accounts: add or update, delete, list, and
 * register or unregister the product for one child. Asynchronous calls return an
 * IAsyncOperationController and report through the callback passed in. The rest return one-byte
 * marshaled bools.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [Interface(Id = 0x7629BCB)]
    public interface IUcpClientForParent : IUnknownInterface, ISharedDeviceJidProvider, IDisposable
    {
        IAsyncOperationController CreateTwoFactorSignInSessionAsync(ICreateSignInSessionCompletionCallback completionCallback);
        
        IAsyncOperationController CreateTwoFactorSignUpSessionAsync(ICreateSignUpSessionCompletionCallback completionCallback);

        [return: MarshalAs(UnmanagedType.U1)]
        bool CreateNewAccount(string myAccountId, string password, [MarshalAs(UnmanagedType.U1)] bool adCompliance);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Register(string myAccountId, string password);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterByParentRegistrationData(string myAccountId, ParentRegistrationData registrationData);

        [return: MarshalAs(UnmanagedType.U1)]
        bool CancelRegistration();

        [return: MarshalAs(UnmanagedType.U1)]
        bool Unregister();

        [return: MarshalAs(UnmanagedType.U1)]
        bool DisconnectAndDeletePersistentData();

        /// <summary>
        /// The profile is passed by ref, so the call can write back into the caller's
        /// ChildAccountProfile.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool AddOrUpdateChildAccount(ref ChildAccountProfile profile);

        [return: MarshalAs(UnmanagedType.U1)]
        bool DeleteChildAccount(string childAccountId);

        /// <summary>
        /// This synchronous form fills the list through ref; GetAllChildAccountsAsync instead
        /// delivers it to an IGetAllChildAccountsCallback.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAllChildAccounts(ref IList<ChildAccountProfile> profiles);

        IAsyncOperationController GetAllChildAccountsAsync(IGetAllChildAccountsCallback completionCallback);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterProductForChildAccount(string childAccountId);

        [return: MarshalAs(UnmanagedType.U1)]
        bool UnregisterProductForChildAccount(string childAccountId);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterByUisToken(string myAccountId, string uisToken);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterByInstallerToken(string myAccountId, string userId, string installerToken);
    }
}
