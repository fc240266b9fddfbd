/*
 * Keeps at most one AccountsCheckListener for each pair of login string and login type, all behind
 * a single lock. AddOrUpdate runs the caller's add or update factory inside that lock and stores
 * whatever the factory returns, so two callers for the same key cannot both create a listener at
 * the same moment. TryGetValue reads under the same lock.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.CompromisedAccounts.Service
{
    public class AccountsCheckListenersManager
    {
        private readonly Dictionary<AccountsCheckListenerKey, AccountsCheckListener> _listeners = new Dictionary<AccountsCheckListenerKey, AccountsCheckListener>();
        private readonly object _lockObj = new object();

        /// <summary>
        /// Two keys are equal only when both the login string (ordinal ==) and the login type
        /// match. The hash combines the same two values, so a null login string still works as a
        /// key.
        /// </summary>
        private readonly struct AccountsCheckListenerKey : IEquatable<AccountsCheckListenerKey>
        {
            public AccountsCheckListenerKey(
                string loginProperty,
                UserLoginType userLoginType)
            {
                LoginProperty = loginProperty;
                UserLoginType = userLoginType;
            }

            private string LoginProperty { get; }

            private UserLoginType UserLoginType { get; }

            public bool Equals(AccountsCheckListenerKey other)
            {
                return
                    LoginProperty == other.LoginProperty &&
                    UserLoginType == other.UserLoginType;
            }

            public override bool Equals(object? obj)
            {
                return obj is AccountsCheckListenerKey other && Equals(other);
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(LoginProperty, (int)UserLoginType);
            }
        }

        public void AddOrUpdate(
            string loginProperty,
            UserLoginType userLoginType,
            Func<AccountsCheckListener> add,
            Func<AccountsCheckListener, AccountsCheckListener> update)
        {
            AccountsCheckListenerKey key = new AccountsCheckListenerKey(loginProperty, userLoginType);

            lock(_lockObj)
            {
                // The factories run while the lock is held, so any work they do, such as starting
                // a native check, blocks other callers for that time.
                if(_listeners.TryGetValue(key, out AccountsCheckListener listener))
                {
                    AccountsCheckListener checkedNewListener = update(listener);

                    // Remove followed by Add replaces the stored listener with the one update
                    // returned, which may be the same object. If a factory throws, the dictionary
                    // is left unchanged.
                    _listeners.Remove(key);
                    _listeners.Add(key, checkedNewListener);
                }
                else
                {
                    AccountsCheckListener checkedNewListener = add();

                    _listeners.Add(key, checkedNewListener);
                }
            }
        }

        public bool TryGetValue(
            string loginProperty,
            UserLoginType userLoginType,
            out AccountsCheckListener listener)
        {
            listener = null;
            AccountsCheckListenerKey key = new AccountsCheckListenerKey(loginProperty, userLoginType);

            lock(_lockObj)
            {
                return _listeners.TryGetValue(key, out listener);
            }
        }
    }
}
