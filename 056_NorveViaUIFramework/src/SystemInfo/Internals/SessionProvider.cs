using System;
using Microsoft.Win32;

namespace NorveVia.UI.Framework.SystemInfo.Internals
{
    /// <summary>
    /// Follows the session switch notifications of Windows. The session counts as active until
    /// Windows reports a lock or a disconnect.
    /// </summary>
    internal sealed class SessionProvider : ISessionProvider, IDisposable
    {
        private volatile bool _isSessionActive = true;

        public SessionProvider()
        {
            if (OperatingSystem.IsWindows())
            {
                Microsoft.Win32.SystemEvents.SessionSwitch += OnSessionSwitch;
            }
        }

        public bool IsSessionActive => _isSessionActive;

        public event Action OnActivateSession;

        internal void OnSessionSwitch(object sender, SessionSwitchEventArgs args)
        {
            switch (args.Reason)
            {
                case SessionSwitchReason.SessionLock:
                case SessionSwitchReason.ConsoleDisconnect:
                case SessionSwitchReason.RemoteDisconnect:
                case SessionSwitchReason.SessionLogoff:
                    _isSessionActive = false;
                    break;
                case SessionSwitchReason.SessionUnlock:
                case SessionSwitchReason.ConsoleConnect:
                case SessionSwitchReason.RemoteConnect:
                case SessionSwitchReason.SessionLogon:
                    bool wasActive = _isSessionActive;
                    _isSessionActive = true;
                    if (!wasActive)
                    {
                        OnActivateSession?.Invoke();
                    }

                    break;
            }
        }

        public void Dispose()
        {
            if (OperatingSystem.IsWindows())
            {
                Microsoft.Win32.SystemEvents.SessionSwitch -= OnSessionSwitch;
            }
        }
    }
}
