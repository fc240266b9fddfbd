using System.Text;

namespace NorveVia.UI.Core.LongNameIO
{
    /// <summary>
    /// Path operations for Windows paths longer than MAX_PATH: "C:\dir", "\\server\share\dir" and
    /// their long forms "\\?\C:\dir", "\\?\UNC\server\share\dir". Both slashes separate names.
    /// </summary>
    public static partial class LongPath
    {
        public const string LongPathPrefix = @"\\?\";
        public const string LongUncPathPrefix = @"\\?\UNC\";
        public const string UncPathPrefix = @"\\";

        /// <summary>
        /// The longest path the wide Win32 functions accept.
        /// </summary>
        public const int MaxPathLength = 32767;

        public static readonly char[] SearchMaskSymbols = { '*', '?' };

        private static readonly char[] Separators = { '\\', '/' };
        private static readonly char[] InvalidPathCharacters = Enumerable.Range(0, 32).Select(c => (char)c).Concat(new[] { '"', '<', '>', '|' }).ToArray();
        private static readonly char[] InvalidNameCharacters = InvalidPathCharacters.Concat(new[] { '*', '?' }).ToArray();

        public static bool IsPathLengthValid(string path) => path != null && path.Length < MaxPathLength;

        /// <summary>
        /// A non-blank path of valid length whose names hold no invalid character; a colon stands
        /// only after a drive letter, or in a name unless <see cref="LongPathValidationFlags.NotNtfsStreamName"/>.
        /// </summary>
        public static bool IsValid(string path, LongPathValidationFlags validationFlags = LongPathValidationFlags.None)
        {
            if (string.IsNullOrWhiteSpace(path) || !IsPathLengthValid(path))
                return false;
            if (validationFlags.HasFlag(LongPathValidationFlags.ShouldNotEndWithDirectorySeparatorChar) && Array.IndexOf(Separators, path[path.Length - 1]) >= 0)
                return false;

            var rest = RemoveLongPathPrefix(path);
            var root = GetPathRoot(rest);
            if (root.Length > 0)
                rest = root.Length < rest.Length ? rest.Substring(root.Length) : string.Empty; // the root adds a separator to "C:" and "\\srv\share"
            else if (rest.IndexOf(':') == 1 && char.IsLetter(rest[0]))
                rest = rest.Substring(2); // "C:file" is relative to the drive's current directory

            foreach (var name in rest.Split(Separators))
            {
                if (name.IndexOfAny(InvalidNameCharacters) >= 0)
                    return false;
                if (validationFlags.HasFlag(LongPathValidationFlags.NotNtfsStreamName) && name.Contains(':'))
                    return false;
                if (validationFlags.HasFlag(LongPathValidationFlags.NotEndsWithDotOrWhitespace)
                    && name.Length > 0 && name != "." && name != ".."
                    && (name.EndsWith(".") || char.IsWhiteSpace(name[name.Length - 1])))
                    return false;
            }

            if (validationFlags.HasFlag(LongPathValidationFlags.MatchServiceToDiskType)
                && (LongPathDrive.IsNetworkDrive(path) || (IsUncPath(path) && !IsLocalUncPath(path))))
                return false;
            return !validationFlags.HasFlag(LongPathValidationFlags.CheckTraversalAbilityForItsParents)
                || GetPathsToRoot(GetParentPathUnchecked(path)).All(parent => !FileSystemEntry.Exists(parent, out var isDirectory) || isDirectory);
        }

        public static string Combine(params string[] parts)
        {
            Guard.ArgumentIsNotNull(parts);

            var result = new StringBuilder();
            foreach (var part in parts.Where(p => !string.IsNullOrEmpty(p)))
            {
                if (IsPathRooted(part))
                    result.Clear();
                else if (result.Length > 0 && Array.IndexOf(Separators, result[result.Length - 1]) < 0 && result[result.Length - 1] != ':')
                    result.Append('\\');
                result.Append(part);
            }

            return result.ToString();
        }

        /// <summary>
        /// The full path in its long form: "C:\a\.\b\..\c" gives "\\?\C:\a\c", "\\srv\share\a"
        /// gives "\\?\UNC\srv\share\a". A relative path is made full against the current
        /// directory.
        /// </summary>
        public static string Normalize(string path, string paramName = "path")
        {
            if (string.IsNullOrWhiteSpace(path))
                throw new ArgumentException("Path must not be empty", paramName);
            if (!IsPathLengthValid(path))
                throw new PathTooLongException($"Path is longer than {MaxPathLength} characters");
            if (!IsValid(path))
                throw new ArgumentException($"Invalid path: '{path}'", paramName);

            var fullPath = RemoveLongPathPrefix(path);
            if (GetPathRoot(fullPath).Length == 0)
                fullPath = Path.GetFullPath(fullPath);

            var root = GetPathRoot(fullPath);
            var names = new List<string>();
            foreach (var name in fullPath.Substring(root.Length).Split(Separators, StringSplitOptions.RemoveEmptyEntries))
            {
                if (name == ".")
                    continue;
                if (name == "..")
                {
                    if (names.Count > 0)
                        names.RemoveAt(names.Count - 1);
                    continue;
                }
                names.Add(name);
            }

            var normalized = root.Replace('/', '\\').TrimEnd('\\') + "\\" + string.Join("\\", names);
            if (names.Count > 0 && (path.EndsWith("\\") || path.EndsWith("/")))
                normalized += "\\";

            return normalized.StartsWith(UncPathPrefix)
                ? LongUncPathPrefix + normalized.Substring(UncPathPrefix.Length)
                : LongPathPrefix + normalized;
        }

        /// <summary>
        /// "\\?\UNC\srv\share" gives "\\srv\share", "\\?\C:\a" gives "C:\a"; other paths stay.
        /// </summary>
        public static string RemoveLongPathPrefix(string path)
        {
            if (path == null)
                return null;
            if (path.StartsWith(LongUncPathPrefix, StringComparison.OrdinalIgnoreCase))
                return UncPathPrefix + path.Substring(LongUncPathPrefix.Length);
            if (path.StartsWith(LongPathPrefix))
                return path.Substring(LongPathPrefix.Length);
            return path;
        }

        public static bool IsUncPath(string path)
        {
            var plain = RemoveLongPathPrefix(path);
            return plain != null && plain.Length > 2 && IsSeparator(plain[0]) && IsSeparator(plain[1]) && !IsSeparator(plain[2]) && plain[2] != '?' && plain[2] != '.';
        }

        /// <summary>
        /// A UNC path whose server is this machine ("localhost", "127.0.0.1" or its own name).
        /// </summary>
        public static bool IsLocalUncPath(string path)
        {
            if (!IsUncPath(path))
                return false;
            var server = RemoveLongPathPrefix(path).Substring(2).Split(Separators)[0];
            return server.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                || server == "127.0.0.1"
                || server.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True for a UNC path and for anything that is not rooted at a drive letter, since only
        /// those can point to another machine; a mapped drive is not looked up here.
        /// </summary>
        public static bool CanBeNetworkPath(string path) => IsUncPath(path) || !IsDriveRooted(RemoveLongPathPrefix(path));

        public static bool IsUri(string path) =>
            path != null && path.Contains("://") && Uri.TryCreate(path, UriKind.Absolute, out var uri) && !uri.IsFile && !uri.IsUnc;

        public static bool IsPathRooted(string path) => GetPathRoot(path).Length > 0;

        /// <summary>
        /// "C:\", "\\srv\share\", or with the long prefix kept; empty when the path has no root.
        /// </summary>
        public static string GetPathRoot(string path)
        {
            if (string.IsNullOrEmpty(path))
                return string.Empty;

            var prefix = path.StartsWith(LongUncPathPrefix, StringComparison.OrdinalIgnoreCase) ? LongUncPathPrefix
                : path.StartsWith(LongPathPrefix) ? LongPathPrefix
                : string.Empty;
            var rest = path.Substring(prefix.Length);

            if (prefix == LongUncPathPrefix || (prefix.Length == 0 && IsUncPath(rest)))
            {
                var start = prefix.Length == 0 ? 2 : 0;
                var names = rest.Substring(start).Split(Separators);
                var root = prefix + rest.Substring(0, start) + names[0];
                if (names.Length > 1)
                    root += "\\" + names[1];
                return root + "\\";
            }

            if (IsDriveRooted(rest))
                return prefix + rest.Substring(0, 2) + "\\";

            return string.Empty;
        }

        public static bool IsDriveRoot(string path)
        {
            var plain = RemoveLongPathPrefix(path);
            return plain != null && IsDriveRooted(plain) && plain.Length <= 3;
        }

        public static string RemoveTrailingSlash(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;
            var trimmed = path.TrimEnd(Separators);
            // A drive root keeps its slash, "C:\" stays "C:\".
            return trimmed.Length == 2 && trimmed[1] == ':' ? trimmed + "\\" : trimmed;
        }

        public static bool IsSearchMask(string path) => path != null && path.IndexOfAny(SearchMaskSymbols) >= 0;

        public static string AddWindowsSharePrefix(string path) =>
            path == null || path.StartsWith(UncPathPrefix) ? path : UncPathPrefix + path.TrimStart(Separators);

        /// <summary>
        /// The parent of a valid path; throws on an invalid one.
        /// </summary>
        public static string GetParentPath(string path)
        {
            if (!IsValid(path))
                throw new ArgumentException($"Invalid path: '{path}'", nameof(path));
            return GetParentPathUnchecked(path);
        }

        /// <summary>
        /// "C:\a\b" and "C:\a\b\" give "C:\a"; a root or a single name gives an empty string.
        /// </summary>
        public static string GetParentPathUnchecked(string path)
        {
            if (string.IsNullOrEmpty(path))
                return string.Empty;

            var root = GetPathRoot(path);
            var trimmed = path.TrimEnd(Separators);
            if (trimmed.Length < root.Length)
                return string.Empty;

            var separator = trimmed.LastIndexOfAny(Separators);
            if (separator < root.Length - 1 || separator < 0)
                return trimmed.Length > root.Length && root.Length > 0 ? root : string.Empty;

            var parent = trimmed.Substring(0, separator);
            return parent.Length < root.Length ? root : parent;
        }

        /// <summary>
        /// The root and then each name: "C:\a\b" gives "C:\", "a", "b".
        /// </summary>
        public static IEnumerable<string> Split(string path)
        {
            if (string.IsNullOrEmpty(path))
                yield break;

            var root = GetPathRoot(path);
            if (root.Length > 0)
                yield return root;

            foreach (var name in path.Substring(root.Length).Split(Separators, StringSplitOptions.RemoveEmptyEntries))
                yield return name;
        }

        /// <summary>
        /// The path and each of its parents up to the root: "C:\a\b" gives "C:\a\b", "C:\a", "C:\".
        /// </summary>
        public static IEnumerable<string> GetPathsToRoot(string path)
        {
            var current = RemoveTrailingSlash(path);
            while (!string.IsNullOrEmpty(current))
            {
                yield return current;
                current = GetParentPathUnchecked(current);
            }
        }

        private static bool IsSeparator(char c) => c == '\\' || c == '/';

        private static bool IsDriveRooted(string path) =>
            path != null && path.Length >= 2 && path[1] == ':' && char.IsLetter(path[0]) && (path.Length == 2 || IsSeparator(path[2]));
    }
}
