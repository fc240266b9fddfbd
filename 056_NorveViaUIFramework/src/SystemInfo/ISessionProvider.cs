using System;
using Microsoft.Win32;

namespace NorveVia.UI.Framework.SystemInfo
{
    /// <summary>
    /// Whether the user's Windows session is active: logged on, unlocked and on the console or a
    /// connected remote session.
    /// </summary>
    public interface ISessionProvider
    {
        bool IsSessionActive { get; }

        /// <summary>
        /// Raised when the session becomes active again.
        /// </summary>
        event Action OnActivateSession;
    }

    /// <summary>
    /// System notifications that the application reacts to.
    /// </summary>
    public interface ISystemEvents
    {
        event EventHandler TimeChanged;

        event UserPreferenceChangedEventHandler UserPreferenceChanged;
    }
}
