/*
 * Finds an account record that matches a predicate, either at once from the provider's current
 * list or by waiting for the provider to report changes. When nothing matches, it subscribes to
 * the provider's change events, re-checks on each one, and completes the returned task with the
 * first match. A handler on the account-id event cancels the task once a minute has passed. A
 * shared waiter count keeps the provider refreshing its data only while at least one lookup is
 * waiting.
 */
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Services.User
{
    public sealed class AccountInfoRetriever : IAccountInfoRetriever
    {
        private readonly TimeSpan _timeout = TimeSpan.FromMinutes(1);
        private readonly UserAccountInfoProvider _userAccountInfoProvider;
        private readonly object _lockObject = new object();
        private readonly ComponentTracer _tracer = ComponentTracer.Get("Services");
        private int _waiterCount;

        public AccountInfoRetriever(UserAccountInfoProvider userAccountInfoProvider)
        {
            Guard.ArgumentIsNotNull(userAccountInfoProvider, nameof(userAccountInfoProvider));

            _userAccountInfoProvider = userAccountInfoProvider;
            _userAccountInfoProvider.SetUpdateInterval(TimeSpan.FromSeconds(1));
        }

        public Task<UserAccountInfo> GetUserAccountInfoAsync(string userSid)
        {
            Guard.ArgumentIsNotNullOrEmpty(userSid, nameof(userSid));

            _tracer.TraceInformation($"Ask account info for user {userSid}");

            // The match ignores case and uses the invariant culture, so differently cased
            // identifiers find the same account.
            return GetAccountInfoAsync(ac => string.Equals(ac.UserId, userSid, StringComparison.InvariantCultureIgnoreCase));
        }

        public Task<UserAccountInfo> GetAdminAccountInfoAsync()
        {
            _tracer.TraceInformation("Ask account info for first admin");
            // Returns the first account in the provider's order whose IsAdmin is true.
            return GetAccountInfoAsync(ac => ac.IsAdmin);
        }

        private Task<UserAccountInfo> GetAccountInfoAsync(Func<UserAccountInfo, bool> filter)
        {
            Guard.ArgumentIsNotNull(filter, nameof(filter));

            var taskCompletionSource = new TaskCompletionSource<UserAccountInfo>();
            // Fast path: when a match already exists, the task is returned completed and no event
            // handlers or waiter count are touched.
            UserAccountInfo userAccountInfo = _userAccountInfoProvider.GetAccountsInfo().FirstOrDefault(filter);

            if (userAccountInfo != null)
            {
                _tracer.TraceInformation($"Get account info async without lock {userAccountInfo.UserId}");
                taskCompletionSource.SetResult(userAccountInfo);

                return taskCompletionSource.Task;
            }
            
            _tracer.TraceInformation($"Can't get account info now. Waiter will be added. Timeout {_timeout}");
            // The deadline is checked only when GotAccountIdsEvent fires, so cancellation happens
            // at the first such event after the minute, not exactly at it.
            DateTime timeoutExpiration = DateTime.Now + _timeout;

            // Declared as null first so retryHandler can capture it; it is assigned before
            // AddWaiter subscribes anything, so no event sees it null.
            Action getAction = null;

            // Set once the waiter has been removed, so it is removed only once.
            int waiterRemoved = 0;

            var retryHandler = new EventHandler((s, e) => getAction());

            DataEventHandler<List<string>> timeoutHandler = null;
            // Declared before assignment so the lambda can pass itself to RemoveWaiter.
            timeoutHandler = (s, e) =>
            {
                if (DateTime.Now > timeoutExpiration)
                {
                    _tracer.TraceWarning($"AccountInfoRetriever: timeout expired while receive account info. Timeout {_timeout}");
                    // The exchange lets only the first finisher, timeout or success, unsubscribe
                    // and decrement the waiter count. A second decrement could stop the provider's
                    // refresh while other lookups still wait.
                    if (Interlocked.Exchange(ref waiterRemoved, 1) == 0)
                        RemoveWaiter(retryHandler, timeoutHandler);
                    // TrySetCanceled is used because the task may already be completed by
                    // getAction.
                    taskCompletionSource.TrySetCanceled();
                }
            };

            getAction = () =>
            {
                UserAccountInfo userAccountInfo2 = _userAccountInfoProvider.GetAccountsInfo().FirstOrDefault(filter);

                if (userAccountInfo2 != null)
                {
                    _tracer.TraceInformation($"Receive account info after wait for user {userAccountInfo2.UserId}");
                    if (Interlocked.Exchange(ref waiterRemoved, 1) == 0)
                        RemoveWaiter(retryHandler, timeoutHandler);
                    taskCompletionSource.TrySetResult(userAccountInfo2);
                }
            };

            AddWaiter(retryHandler, timeoutHandler);
            // Checks once more after subscribing, which catches an account that appeared between
            // the first lookup and the subscription.
            getAction.Invoke();

            return taskCompletionSource.Task;
        }

        private void AddWaiter(EventHandler retryHandler, DataEventHandler<List<string>> timeoutHandler)
        {
            _userAccountInfoProvider.AccountCountChangedEvent += retryHandler;
            _userAccountInfoProvider.AccountInfoChangedEvent += retryHandler;
            _userAccountInfoProvider.GotAccountIdsEvent += timeoutHandler;

            lock (_lockObject)
            {
                // The first waiter starts the provider's refresh; later waiters only raise the
                // count.
                if (_waiterCount == 0)
                {
                    _userAccountInfoProvider.StartKeepingActual();
                }
                ++_waiterCount;
            }

            _tracer.TraceInformation("AccountInfoRetriever: waiter is added");
        }

        private void RemoveWaiter(EventHandler retryHandler, DataEventHandler<List<string>> timeoutHandler)
        {
            _userAccountInfoProvider.AccountCountChangedEvent -= retryHandler;
            _userAccountInfoProvider.AccountInfoChangedEvent -= retryHandler;
            _userAccountInfoProvider.GotAccountIdsEvent -= timeoutHandler;

            lock (_lockObject)
            {
                --_waiterCount;

                // Only the last remaining waiter stops the refresh.
                if (_waiterCount == 0)
                    _userAccountInfoProvider.StopKeepingActual();
            }

            _tracer.TraceInformation("AccountInfoRetriever: waiter is removed");
        }
    }
}
