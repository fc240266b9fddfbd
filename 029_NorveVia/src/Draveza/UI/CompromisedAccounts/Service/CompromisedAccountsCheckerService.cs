/*
 * Starts native breach checks for accounts and keeps to one handled check for each pair of login
 * and login type. CheckAccount asks the listener manager for the entry. A new key gets a fresh
 * listener and a native call. An existing key first tries to hand the new callbacks to the pending
 * listener, and only starts a new check if that listener has already finished or been detached.
 * TryAttachListener only reattaches and never starts a check. Results arrive through the listener
 * callbacks rather than through return values.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.CompromisedAccounts.Service
{
    /// <summary>
    /// Service to check user's accounts in remote account leaks database
    /// </summary>
    public sealed class CompromisedAccountsCheckerService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedService");

        private readonly IUserAccountsCompromiseChecker2 _nativeService;
        private readonly AccountsCheckListenersManager _listenersManager = new AccountsCheckListenersManager();

        public CompromisedAccountsCheckerService(
            IUserAccountsCompromiseChecker2 nativeService)
        {
            nativeService.ArgumentIsNotNull(null, nameof(nativeService));

            _nativeService = nativeService;
        }

        public void CheckAccount(
            string loginProperty,
            UserLoginType userLoginType,
            Action<string, DetectedCompromisedAccountData> onSuccess,
            Action<string, ResultCode> onFailure)
        {
            _listenersManager.AddOrUpdate(
                loginProperty,
                userLoginType,
                add: () =>
                {
                    Tracer.TraceInformation($"add new listener to check account {loginProperty.ToSensitiveTracesRepresentation()}, user login type: ${userLoginType}");

                    AccountsCheckListener listener = new AccountsCheckListener(onSuccess, onFailure, loginProperty);

                    CheckAccountImpl(loginProperty, userLoginType, listener);

                    return listener;
                },
                update: listener =>
                {
                    // If the previous check is still pending, the new caller takes over its
                    // callbacks and no second native call is made. The earlier caller's callbacks
                    // are then not invoked.
                    if(listener.Reattach(onSuccess, onFailure))
                    {
                        return listener;
                    }

                    Tracer.TraceInformation($"update new listener to check account {loginProperty.ToSensitiveTracesRepresentation()}, user login type: ${userLoginType}");

                    // The old listener is inactive at this point, so this new one replaces it in
                    // the manager.
                    listener = new AccountsCheckListener(onSuccess, onFailure, loginProperty);

                    CheckAccountImpl(loginProperty, userLoginType, listener);

                    return listener;
                });
        }

        public bool TryAttachListener(
            string loginProperty,
            UserLoginType userLoginType,
            Action<string, DetectedCompromisedAccountData> onSuccess,
            Action<string, ResultCode> onFailure)
        {
            Tracer.TraceInformation($"try reattach listener to check account {loginProperty.ToSensitiveTracesRepresentation()}, user login type: ${userLoginType}");

            // True only when a listener is stored for this key and it is still active. A finished
            // or detached check gives false.
            return _listenersManager.TryGetValue(
                loginProperty,
                userLoginType,
                out AccountsCheckListener listener)
                && listener.Reattach(onSuccess, onFailure);
        }

        public bool IsReliablyIdentifyingAccountName(string loginProperty, UserLoginType userLoginType)
        {
            var login = new Login
            {
                LoginType = userLoginType,
                LoginProperty = loginProperty
            };

            return _nativeService.IsReliablyIdentifyingAccountName(login);
        }

        private void CheckAccountImpl(
            string loginProperty,
            UserLoginType userLoginType,
            AccountsCheckListener listener)
        {
            var login = new Login
            {
                LoginType = userLoginType,
                LoginProperty = loginProperty
            };

            ResultCode nativeReturnCode = _nativeService.CheckAccountForLeaks(login, listener, out _);

            if(nativeReturnCode != ResultCode.sOk)
            {
                Tracer.TraceWarning($"IUserAccountsCompromiseChecker2.CheckAccount returned {nativeReturnCode}");
                // Detach comes first so that the listener is inactive. Any later completion call
                // from the native side is then skipped, and the next CheckAccount for this key
                // starts a new check instead of reattaching. The failure callback is then invoked
                // directly on the calling thread rather than through Executers.
                listener.Detach();
                listener.OnFailure(nativeReturnCode);
            }
        }
    }
}
