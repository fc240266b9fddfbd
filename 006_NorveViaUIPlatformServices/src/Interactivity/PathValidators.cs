using System;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Platform.Services.Interactivity
{
    /// <summary>
    /// Path validators for browse dialogs and path fields: each returns the first error found, or
    /// None. Environment variables are expanded and the length is checked before anything else.
    /// </summary>
    public static class PathValidators
    {
        public static Func<string, PathValidationError> IsValid = IsValidPath;

        public static Func<string, PathValidationError> IsLocal = IsLocalPath;

        public static Func<string, PathValidationError> IsLocalOrUnc = IsLocalOrUncPath;

        public static Func<string, PathValidationError> IsFixedOrRemovableDrive = IsFixedOrRemovablePath;

        public static Func<string, PathValidationError> IsNewOrExistingLocalDirectory = IsNewOrExistingLocalDirectoryPath;

        /// <summary>
        /// UNC paths and URIs are accepted without an existence check.
        /// </summary>
        private static PathValidationError IsValidPath(string path)
        {
            var error = CheckLengthAndExpandEnvironmentVariables(ref path);
            if (error != PathValidationError.None)
                return error;

            if (LongPath.IsUncPath(path) || LongPath.IsUri(path))
                return PathValidationError.None;

            return CheckPathExists(path);
        }

        private static PathValidationError IsLocalPath(string path)
        {
            var error = CheckLengthAndExpandEnvironmentVariables(ref path);
            if (error != PathValidationError.None)
                return error;

            if (LongPath.CanBeNetworkPath(path))
                return PathValidationError.NetworkNotAllowed;

            return CheckPathExists(path);
        }

        private static PathValidationError IsLocalOrUncPath(string path)
        {
            var error = CheckLengthAndExpandEnvironmentVariables(ref path);
            if (error != PathValidationError.None)
                return error;

            if (LongPath.IsUncPath(path))
                return PathValidationError.None;

            return CheckPathExists(path);
        }

        private static PathValidationError IsFixedOrRemovablePath(string path)
        {
            var error = CheckLengthAndExpandEnvironmentVariables(ref path);
            if (error != PathValidationError.None)
                return error;

            if (!DriveChecker.IsLocalDrive(path) && !DriveChecker.IsRemovableDrive(path))
                return PathValidationError.ShouldBeLocalOrRemovable;

            return CheckPathExists(path);
        }

        /// <summary>
        /// An existing entry must be a directory; a missing one only needs a path a directory could
        /// be created at.
        /// </summary>
        private static PathValidationError IsNewOrExistingLocalDirectoryPath(string path)
        {
            var error = CheckLengthAndExpandEnvironmentVariables(ref path);
            if (error != PathValidationError.None)
                return error;

            if (LongPath.CanBeNetworkPath(path))
                return PathValidationError.NetworkNotAllowed;

            if (FileSystemEntry.Exists(path, out var isDirectory))
                return isDirectory ? PathValidationError.None : PathValidationError.NotADirectory;

            return LongPathDirectory.IsDirectoryPathValid(path) ? PathValidationError.None : PathValidationError.IncorrectFormat;
        }

        private static PathValidationError CheckLengthAndExpandEnvironmentVariables(ref string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return PathValidationError.Empty;

            path = Environment.ExpandEnvironmentVariables(path);

            return LongPath.IsPathLengthValid(path) ? PathValidationError.None : PathValidationError.IsTooLong;
        }

        private static PathValidationError CheckPathExists(string path)
        {
            if (!LongPath.IsValid(path))
                return PathValidationError.IncorrectFormat;

            return FileSystemEntry.Exists(path) ? PathValidationError.None : PathValidationError.DoesNotExist;
        }
    }
}
