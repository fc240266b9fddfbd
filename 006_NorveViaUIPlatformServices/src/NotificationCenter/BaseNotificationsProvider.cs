/*
 * Base for notification sources that cache their notification groups while someone subscribes to
 * OnChanged. The first subscriber clears the cache and starts the derived class's listening, and
 * the last unsubscriber stops it. Every access to the handler or the cache runs under LockObject.
 */
using System;

namespace NorveVia.UI.Platform.Services.NotificationCenter
{
    public abstract class BaseNotificationsProvider : IUiNotificationsProvider
    {
        protected readonly object LockObject = new object();

        private EventHandler _onChanged;
        private NotificationGroup[] _notifications;

        protected BaseNotificationsProvider()
        {
        }

        public event EventHandler OnChanged
        {
            add
            {
                // Monitor locks are reentrant, so the nested lock in InvalidateNotifications
                // succeeds here. With no listeners yet, that call raises nothing.
                lock (LockObject)
                {
                    if (!HasListeners)
                    {
                        InvalidateNotifications();
                        StartListenNotifications();
                    }

                    _onChanged += value;
                }
            }

            remove
            {
                lock (LockObject)
                {
                    _onChanged -= value;

                    // Runs after every removal that leaves the handler list empty.
                    if (!HasListeners)
                    {
                        StopListenNotifications();
                    }
                }
            }
        }

        protected bool HasListeners => _onChanged != null;

        protected abstract NotificationGroup[] GetNotifications();
        protected abstract void StartListenNotifications();
        protected abstract void StopListenNotifications();

        /// <summary>
        /// Drops the cache and tells listeners to read Notifications again; the handlers run outside
        /// the lock, so a listener that takes its own lock cannot deadlock with a reader holding it.
        /// </summary>
        protected virtual void InvalidateNotifications()
        {
            EventHandler onChanged;
            lock (LockObject)
            {
                _notifications = null;

                onChanged = _onChanged;
            }

            onChanged?.Invoke(this, EventArgs.Empty);
        }

        public NotificationGroup[] Notifications
        {
            get
            {
                lock (LockObject)
                {
                    // With no listeners, nothing invalidates the cache, so every read calls
                    // GetNotifications afresh. With listeners, the array is reused until
                    // InvalidateNotifications clears it. GetNotifications runs inside the lock.
                    if (!HasListeners || _notifications == null)
                    {
                        _notifications = GetNotifications();
                    }

                    return _notifications;
                }
            }
        }
    }
}
