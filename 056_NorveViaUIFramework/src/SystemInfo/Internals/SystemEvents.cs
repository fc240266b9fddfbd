using System;
using Microsoft.Win32;

namespace NorveVia.UI.Framework.SystemInfo.Internals
{
    /// <summary>
    /// <see cref="ISystemEvents"/> over <see cref="Microsoft.Win32.SystemEvents"/>. A handler is
    /// attached to the system event for as long as it is attached here.
    /// </summary>
    internal sealed class SystemEvents : ISystemEvents
    {
        public event EventHandler TimeChanged
        {
            add => Microsoft.Win32.SystemEvents.TimeChanged += value;
            remove => Microsoft.Win32.SystemEvents.TimeChanged -= value;
        }

        public event UserPreferenceChangedEventHandler UserPreferenceChanged
        {
            add => Microsoft.Win32.SystemEvents.UserPreferenceChanged += value;
            remove => Microsoft.Win32.SystemEvents.UserPreferenceChanged -= value;
        }
    }
}
