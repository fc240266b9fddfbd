using System.Runtime.InteropServices;
using EkaOption = NorveVia.UI.Framework.Eka.Optional.Option;

namespace NorveVia.UI.Core.LongNameIO
{
    /// <summary>
    /// The path lookups that ask Windows: SUBST drives, mapped network drives, NT device paths and
    /// the long form of 8.3 names. Where Windows can't answer, the path is given back as it is.
    /// </summary>
    public static partial class LongPath
    {
        private const string DevicePathPrefix = @"\Device\";
        private const string SubstTargetPrefix = @"\??\";
        private const int UniversalNameInfoLevel = 1;
        private const int ErrorMoreData = 234;

        /// <summary>
        /// "S:\dir" on a drive made by SUBST gives the path under the folder the drive stands for.
        /// </summary>
        public static string TryExpandSubstitutedPath(string path)
        {
            var plain = RemoveLongPathPrefix(path);
            if (!IsDriveRooted(plain))
                return path;

            var target = QueryDosDevice(plain.Substring(0, 2)).FirstOrDefault();
            if (target == null || !target.StartsWith(SubstTargetPrefix, StringComparison.Ordinal))
                return path;

            return Combine(target.Substring(SubstTargetPrefix.Length), plain.Length > 3 ? plain.Substring(3) : string.Empty);
        }

        /// <summary>
        /// A path on a mapped network drive gives its UNC form ("Z:\dir" to "\\server\share\dir").
        /// </summary>
        public static string TryResolveUncPath(string path)
        {
            if (string.IsNullOrEmpty(path) || IsUncPath(path) || !IsDriveRooted(RemoveLongPathPrefix(path)))
                return path;

            try
            {
                var size = 1024;
                for (var attempt = 0; attempt < 2; attempt++)
                {
                    var buffer = Marshal.AllocHGlobal(size);
                    try
                    {
                        var result = WNetGetUniversalName(RemoveLongPathPrefix(path), UniversalNameInfoLevel, buffer, ref size);
                        if (result == 0)
                            return Marshal.PtrToStringUni(Marshal.ReadIntPtr(buffer)) ?? path;
                        if (result != ErrorMoreData)
                            return path;
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(buffer);
                    }
                }
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
            }

            return path;
        }

        /// <summary>
        /// An NT device path ("\Device\HarddiskVolume3\dir") gives the same place under its drive
        /// letter ("C:\dir"); any other valid path is given back; None when no drive matches or the
        /// path is invalid.
        /// </summary>
        public static NorveVia.UI.Framework.Eka.Optional.Option<string> TryResolveDevicePath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return EkaOption.None<string>();

            if (!path.StartsWith(DevicePathPrefix, StringComparison.OrdinalIgnoreCase))
                return IsValid(path) ? EkaOption.Some(path) : EkaOption.None<string>();

            for (var letter = 'A'; letter <= 'Z'; letter++)
            {
                var drive = letter + ":";
                foreach (var device in QueryDosDevice(drive))
                {
                    if (path.Equals(device, StringComparison.OrdinalIgnoreCase))
                        return EkaOption.Some(drive + "\\");
                    if (path.StartsWith(device + "\\", StringComparison.OrdinalIgnoreCase))
                        return EkaOption.Some(drive + path.Substring(device.Length));
                }
            }

            return EkaOption.None<string>();
        }

        /// <summary>
        /// The path of an existing entry with each 8.3 short name in its long form.
        /// </summary>
        public static bool TryGetCanonicalName(string path, out string canonicalName)
        {
            canonicalName = path;
            if (!IsValid(path))
                return false;

            try
            {
                var normalized = Normalize(path);
                var buffer = new char[MaxPathLength];
                var length = GetLongPathName(normalized, buffer, (uint)buffer.Length);
                if (length == 0 || length > buffer.Length)
                    return false;

                canonicalName = RemoveLongPathPrefix(new string(buffer, 0, (int)length));
                return true;
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException || e is ArgumentException || e is PathTooLongException)
            {
                return false;
            }
        }

        public static string GetCanonicalName(string path) => TryGetCanonicalName(path, out var canonicalName) ? canonicalName : path;

        /// <summary>
        /// The targets Windows names for a DOS device such as "C:"; none when it names none.
        /// </summary>
        private static IEnumerable<string> QueryDosDevice(string deviceName)
        {
            try
            {
                var buffer = new char[MaxPathLength];
                var length = QueryDosDevice(deviceName, buffer, (uint)buffer.Length);
                if (length == 0)
                    return Array.Empty<string>();

                return new string(buffer, 0, (int)length).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return Array.Empty<string>();
            }
        }

        [DllImport("kernel32.dll", EntryPoint = "QueryDosDeviceW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern uint QueryDosDevice(string lpDeviceName, [Out] char[] lpTargetPath, uint ucchMax);

        [DllImport("kernel32.dll", EntryPoint = "GetLongPathNameW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern uint GetLongPathName(string lpszShortPath, [Out] char[] lpszLongPath, uint cchBuffer);

        [DllImport("mpr.dll", EntryPoint = "WNetGetUniversalNameW", CharSet = CharSet.Unicode)]
        private static extern int WNetGetUniversalName(string lpLocalPath, int dwInfoLevel, IntPtr lpBuffer, ref int lpBufferSize);
    }
}
