/*
 * Relays the result of one native breach check for a single account to UI callbacks. The native
 * side calls OnAccountsCheckFinished, which hands the work to Executers.InUiAsync. There the
 * result code is turned into either the success callback or the failure callback, each given the
 * stored account string, and the listener then marks itself inactive. Reattach swaps the callbacks
 * while the listener is still active, and Detach marks it inactive so a later result is dropped.
 * The _active flag is only read or written inside Executers callbacks.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.CompromisedAccounts.Service
{
    public sealed class AccountsCheckListener : IRefreshAccountBreachesListener, IUnknownInterface
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("CompromisedService");
        private readonly string _account;
        /// <summary>
        /// Not readonly because Reattach replaces both callbacks while a check is still pending.
        /// </summary>
        private Action<string, DetectedCompromisedAccountData> _onSuccess;
        private Action<string, ResultCode> _onFailure;
        /// <summary>
        /// Starts true, and once false it never becomes true again, so a finished or detached
        /// listener cannot be reattached or deliver a second result.
        /// </summary>
        private bool _active = true;

        public AccountsCheckListener(
            Action<string, DetectedCompromisedAccountData> onSuccess,
            Action<string, ResultCode> onFailure,
            string account)
        {
            onSuccess.ArgumentIsNotNull(null, nameof(onSuccess));
            onFailure.ArgumentIsNotNull(null, nameof(onFailure));
            account.ArgumentIsNotNull(null, nameof(account));

            _onSuccess = onSuccess;
            _onFailure = onFailure;
            _account = account;
        }

        /// <inheritdoc/>
        public T QueryInterface<T>()
        {
            // Any call is logged as an error and then rejected with NotSupportedException.
            Trace.TraceError("AccountsCheckListener.QueryInterface called");
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        public bool OnAccountsCheckFinished(int requestResult, DetectedCompromisedAccountData detectedCompromisedAccountsData)
        {
            Trace.TraceInformation($"OnAccountsCheckFinished({requestResult}, count:{detectedCompromisedAccountsData.FoundBreaches.Count})");

            Executers.InUiAsync(() =>
            {
                if (!_active)
                {
                    Trace.TraceInformation("OnAccountsCheckFinished: skip");
                    return;
                }

                // Any code other than sOk is a failure. A code that is a defined ResultCode member
                // is passed through as it is, and any other integer is reported as eFail, so the
                // failure callback only receives defined values.
                if (requestResult != (int)ResultCode.sOk)
                {
                    if (((uint)requestResult).IsValidValue<ResultCode>())
                    {
                        OnFailure((ResultCode)requestResult);
                    }
                    else
                    {
                        Trace.TraceWarning($"OnAccountsCheckFinished: Got unexpected requestResult {requestResult}");
                        OnFailure(ResultCode.eFail);
                    }
                }
                else
                {
                    _onSuccess(_account, detectedCompromisedAccountsData);
                }

                // Cleared after either branch, so one listener delivers at most one result. A
                // later CheckAccount for the same key sees it inactive and starts a fresh check.
                _active = false;

                Trace.TraceInformation("OnAccountsCheckFinished end of gui thread execution");
            });

            return false;
        }

        /// <inheritdoc/>
        public void OnFailure(ResultCode resultCode)
        {
            _onFailure(_account, resultCode);
        }

        public bool Reattach(Action<string, DetectedCompromisedAccountData> onSuccess, Action<string, ResultCode> onFailure)
        {
            onSuccess.ArgumentIsNotNull(null, nameof(onSuccess));
            onFailure.ArgumentIsNotNull(null, nameof(onFailure));

            // Returns false without touching the callbacks when the listener has already finished
            // or been detached, which tells the caller to create a new listener instead.
            return Executers.InUiSync(() =>
            {
                if(!_active)
                {
                    Trace.TraceInformation("Reattach request but listener already not active");
                    return false;
                }

                _onSuccess = onSuccess;
                _onFailure = onFailure;
                return true;
            });
        }

        public void Detach()
        {
            Executers.InUiSync(() => { _active = false; });

            Trace.TraceInformation("AccountsCheckListener detached");
        }
    }
}
