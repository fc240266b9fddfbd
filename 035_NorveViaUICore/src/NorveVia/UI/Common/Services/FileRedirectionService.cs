using System;
using NorveVia.UI.Framework.NativeMethods;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;

namespace NorveVia.UI.Common.Services
{
    /// <summary>
    ///     Provides enabling and disabling of File System Redirection (FSR) for 32bit apps running on 64bit OS
    /// </summary>
    /// <remarks>
    ///     <para>Includes restoring of redirection state when object is disposed</para>
    ///     <para>Only works on 64bit OS, File System Redirection is always enabled on 32bit OS</para>
    /// </remarks>
    internal class FileRedirectionService : IDisposable
    {
        /// <summary>
        ///     Enables or disables File System Redirection (FSR) for process on 64-bit OS, does nothing on 32-bit OS -
        ///     IsRedirectionEnabled is always false there
        /// </summary>
        public bool IsRedirectionEnabled
        {
            get
            {
                return Is64BitOperatingSystem 
                       && _isEnabled;
            }
            set
            {
                // Writing the current value again is skipped, so the native call runs only on a
                // real change; on a 32-bit OS nothing is stored or called.
                if (!Is64BitOperatingSystem || _isEnabled == value)
                    return;
                // The field is updated before the native call, so a failing call still leaves the
                // new value recorded.
                _isEnabled = value;
                Kernel32Dll.OsSpecific.EnableWow64FSRedirection(_isEnabled);
            }
        }

        /// <summary>
        ///     Restores the File System Redirection (FSR) to the initial state
        /// </summary>
        public void Dispose()
        {
            // Dispose always turns redirection back on, whatever it was when the object was
            // created.
            ResetRedirectionStatus();
        }

        /// <summary>
        ///     Enables the File System Redirection (FSR)
        /// </summary>
        private void ResetRedirectionStatus()
        {
            IsRedirectionEnabled = true;
        }

        private static bool Is64BitOperatingSystem => Environment.Is64BitOperatingSystem;

        /// <summary>
        /// Starts as true because redirection is on by default for the process.
        /// </summary>
        private bool _isEnabled = true;
    }
}
