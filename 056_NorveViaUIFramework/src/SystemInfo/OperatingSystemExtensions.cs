using System;

namespace NorveVia.UI.Framework.SystemInfo
{
    /// <summary>
    /// Windows version checks on an <see cref="OperatingSystem"/> such as
    /// <see cref="Environment.OSVersion"/>; any other platform is below every Windows version.
    /// </summary>
    public static class OperatingSystemExtensions
    {
        public static bool IsVistaOrHigher(this OperatingSystem operatingSystem) => IsWindowsAtLeast(operatingSystem, 6, 0);

        public static bool IsWin7OrHigher(this OperatingSystem operatingSystem) => IsWindowsAtLeast(operatingSystem, 6, 1);

        public static bool IsWin10OrHigher(this OperatingSystem operatingSystem) => IsWindowsAtLeast(operatingSystem, 10, 0);

        private static bool IsWindowsAtLeast(OperatingSystem operatingSystem, int major, int minor)
        {
            if (operatingSystem == null)
                throw new ArgumentNullException(nameof(operatingSystem));

            return operatingSystem.Platform == PlatformID.Win32NT && operatingSystem.Version >= new Version(major, minor);
        }
    }
}
