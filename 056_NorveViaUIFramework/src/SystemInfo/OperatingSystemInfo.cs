using System;
using Microsoft.Win32;

namespace NorveVia.UI.Framework.SystemInfo
{
    /// <summary>
    /// Version and edition checks of the running Windows. On any other system every check is false.
    /// </summary>
    public static class OperatingSystemInfo
    {
        private const string CurrentVersionKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        private static readonly Version _version = OperatingSystem.IsWindows() ? Environment.OSVersion.Version : new Version(0, 0);

        public static bool IsVistaOrHigher => IsAtLeast(6, 0);

        public static bool IsWin7 => _version.Major == 6 && _version.Minor == 1;

        public static bool IsWin7OrHigher => IsAtLeast(6, 1);

        public static bool IsWin8OrHigher => IsAtLeast(6, 2);

        public static bool IsWin10OrHigher => IsAtLeast(10, 0);

        /// <summary>Windows 10 1607 (build 14393) or later.</summary>
        public static bool IsWin10Rs1OrHigher => IsAtLeast(10, 0, 14393);

        /// <summary>Windows 10 1903 (build 18362) or later.</summary>
        public static bool IsWin10Rs6OrHigher => IsAtLeast(10, 0, 18362);

        /// <summary>Windows 11 (build 22000) or later.</summary>
        public static bool IsWin11OrHigher => IsAtLeast(10, 0, 22000);

        /// <summary>Windows 11 24H2 (build 26100) or later.</summary>
        public static bool IsWin11Version24H2OrHigher => IsAtLeast(10, 0, 26100);

        /// <summary>
        /// A server edition, by the installation type that Windows records.
        /// </summary>
        public static bool IsWindowsServer => _isWindowsServer.Value;

        /// <summary>Windows Server 2016 (build 14393) or later.</summary>
        public static bool IsWindowsServer16OrHigher => IsWindowsServer && IsAtLeast(10, 0, 14393);

        /// <summary>
        /// A client edition that serves several interactive sessions (Enterprise multi-session).
        /// </summary>
        public static bool IsWindowsMultiSession => _isWindowsMultiSession.Value;

        private static readonly Lazy<bool> _isWindowsServer = new Lazy<bool>(() =>
            ReadCurrentVersion("InstallationType")?.StartsWith("Server", StringComparison.OrdinalIgnoreCase) ?? false);

        private static readonly Lazy<bool> _isWindowsMultiSession = new Lazy<bool>(() =>
            string.Equals(ReadCurrentVersion("EditionID"), "EnterpriseMultiSession", StringComparison.OrdinalIgnoreCase)
            || string.Equals(ReadCurrentVersion("EditionID"), "ServerRdsh", StringComparison.OrdinalIgnoreCase));

        private static bool IsAtLeast(int major, int minor, int build = 0)
        {
            return _version >= new Version(major, minor, build);
        }

        private static string ReadCurrentVersion(string valueName)
        {
            if (!OperatingSystem.IsWindows())
            {
                return null;
            }

            return Registry.GetValue(CurrentVersionKey, valueName, null) as string;
        }
    }
}
