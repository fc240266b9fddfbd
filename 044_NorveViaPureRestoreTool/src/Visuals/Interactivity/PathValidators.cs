/*
 * Validators that map a path to a PathValidationError, where None means accepted, for use as
 * PathValidator delegates or inside CombinedPathValidator. All but IsNotFullDrive first reject
 * empty input, expand environment variables and check length through a shared helper. They then
 * apply a kind rule, such as local, removable or UNC, and finally require a well-formed path that
 * exists. Each returns the first failing check, so the order of the steps decides which error the
 * user sees.
 */
using System;

using NorveVia.Pure.RestoreTool.Common.FileSystem;
using DriveChecker = NorveVia.UI.Common.FileSystem.DriveChecker;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
    using Environment = System.Environment;

    public static class PathValidators
    {
        #region Static Fields and Constants

        /// <summary>
        /// These are assignable public fields; BrowseFileOrFolderAction uses IsValid as the default
        /// of its PathValidator property.
        /// </summary>
        public static Func<string, PathValidationError> IsExistingFile = IsExistingFilePath;

        public static Func<string, PathValidationError> IsValid = IsValidPath;

        public static Func<string, PathValidationError> IsLocal = IsLocalPath;

        public static Func<string, PathValidationError> IsRemovableDrive = IsRemovablePath;

        public static Func<string, PathValidationError> IsFixedDrive = IsFixedPath;

        public static Func<string, PathValidationError> IsLocalOrUnc = IsLocalOrUncPath;

        public static Func<string, PathValidationError> IsExists = IsExistsPath;

        public static Func<string, PathValidationError> IsFixedOrRemovableDrive = IsFixedOrRemovablePath;

        public static Func<string, PathValidationError> IsSearchMaskOrExists = IsSearchMaskOrExistsPath;

        public static Func<string, PathValidationError> IsNewOrExistingLocalDirectory = IsNewOrExistingLocalDirectoryPath;

        public static Func<string, PathValidationError> IsNotFullDrive = IsNotFullDrivePath;

        #endregion

        private static PathValidationError IsExistingFilePath(string path)
        {
            // The helper writes the expanded path back through ref, so every later check sees the
            // expanded form; for example, %TEMP% is replaced by the temporary folder path.
            var pathValidationError = CheckLengthAndExpandEnvironmentVariables(path: ref path);
            if (pathValidationError != PathValidationError.None)
            {
                return pathValidationError;
            }

            // This skips CheckPathExists, so IncorrectFormat is never reported. A missing entry
            // gives DoesNotExist and an existing directory gives NotAFile.
            if (FileSystemEntry.Exists(path: path, isDirectory: out var isDirectory) == false)
            {
                return PathValidationError.DoesNotExist;
            }

            return isDirectory ? PathValidationError.NotAFile : PathValidationError.None;
        }

        private static PathValidationError IsValidPath(string path)
        {
            var pathValidationError = CheckLengthAndExpandEnvironmentVariables(path: ref path);
            if (pathValidationError != PathValidationError.None)
            {
                return pathValidationError;
            }

            // UNC paths and URIs are accepted without format or existence checks; anything else
            // must be well formed and exist.
            if (LongPath.IsUncPath(path) || LongPath.IsUri(path))
            {
                return PathValidationError.None;
            }

            return CheckPathExists(path: path);
        }

        private static PathValidationError IsLocalPath(string path)
        {
            var pathValidationError = CheckLengthAndExpandEnvironmentVariables(path: ref path);
            if (pathValidationError != PathValidationError.None)
            {
                return pathValidationError;
            }

            // Anything LongPath treats as a possible network path is refused before existence is
            // checked.
            if (LongPath.CanBeNetworkPath(path: path))
            {
                return PathValidationError.NetworkNotAllowed;
            }

            return CheckPathExists(path: path);
        }

        private static PathValidationError IsFixedPath(string path)
        {
            var pathValidationError = CheckLengthAndExpandEnvironmentVariables(path: ref path);
            if (pathValidationError != PathValidationError.None)
            {
                return pathValidationError;
            }

            // A path that fails this drive check gets ShouldBeLocal, even if it would also fail
            // the format or existence check.
            if (DriveChecker.IsLocalDrive(path: path) == false)
            {
                return PathValidationError.ShouldBeLocal;
            }

            return CheckPathExists(path: path);
        }

        private static PathValidationError IsRemovablePath(string path)
        {
            var pathValidationError = CheckLengthAndExpandEnvironmentVariables(path: ref path);
            if (pathValidationError != PathValidationError.None)
            {
                return pathValidationError;
            }

            // Same order as IsFixedPath, with ShouldBeRemovable as the drive-kind error.
            if (DriveChecker.IsRemovableDrive(path: path) == false)
            {
                return PathValidationError.ShouldBeRemovable;
            }

            return CheckPathExists(path: path);
        }

        private static PathValidationError IsLocalOrUncPath(string path)
        {
            var pathValidationError = CheckLengthAndExpandEnvironmentVariables(path: ref path);
            if (pathValidationError != PathValidationError.None)
            {
                return pathValidationError;
            }

            // A UNC path passes at once. Other paths are not checked for locality here, only for
            // format and existence.
            if (LongPath.IsUncPath(path: path))
            {
                return PathValidationError.None;
            }

            return CheckPathExists(path: path);
        }

        private static PathValidationError IsExistsPath(string path)
        {
            var pathValidationError = CheckLengthAndExpandEnvironmentVariables(path: ref path);
            if (pathValidationError != PathValidationError.None)
            {
                return pathValidationError;
            }

            return CheckPathExists(path: path);
        }

        private static PathValidationError IsFixedOrRemovablePath(string path)
        {
            var pathValidationError = CheckLengthAndExpandEnvironmentVariables(path: ref path);
            if (pathValidationError != PathValidationError.None)
            {
                return pathValidationError;
            }

            // This fails only when the drive is neither fixed nor removable; one true answer is
            // enough.
            if (DriveChecker.IsLocalDrive(path: path) == false && DriveChecker.IsRemovableDrive(path: path) == false)
            {
                return PathValidationError.ShouldBeLocalOrRemovable;
            }

            return CheckPathExists(path: path);
        }

        private static PathValidationError IsSearchMaskOrExistsPath(string path)
        {
            var pathValidationError = CheckLengthAndExpandEnvironmentVariables(path: ref path);
            if (pathValidationError != PathValidationError.None)
                return pathValidationError;

            // A search mask is accepted as is, without format or existence checks.
            if (LongPath.IsSearchMask(path: path))
                return PathValidationError.None;

            return CheckPathExists(path: path);
        }

        private static PathValidationError CheckLengthAndExpandEnvironmentVariables(ref string path)
        {
            // The empty check must come first, because Environment.ExpandEnvironmentVariables
            // throws ArgumentNullException on null. Whitespace-only input also returns Empty.
            if (String.IsNullOrWhiteSpace(path))
            {
                return PathValidationError.Empty;
            }

            path = Environment.ExpandEnvironmentVariables(path);

            // Length is measured after expansion, so a short input whose variable expands to a
            // long value can still give IsTooLong.
            return LongPath.IsPathLengthValid(path) ? PathValidationError.None : PathValidationError.IsTooLong;
        }

        private static PathValidationError CheckPathExists(string path)
        {
            // Format is checked before existence, so a malformed path reports IncorrectFormat
            // rather than DoesNotExist.
            if (LongPath.IsValid(path: path) == false)
                return PathValidationError.IncorrectFormat;

            return FileSystemEntry.Exists(path: path) ? PathValidationError.None : PathValidationError.DoesNotExist;
        }

        private static PathValidationError IsNewOrExistingLocalDirectoryPath(string path)
        {
            var pathValidationError = CheckLengthAndExpandEnvironmentVariables(path: ref path);
            if (pathValidationError != PathValidationError.None)
                return pathValidationError;

            if (LongPath.CanBeNetworkPath(path: path))
                return PathValidationError.NetworkNotAllowed;

            // The out flag tells whether an existing entry is a directory; an existing file yields
            // NotADirectory.
            var isDirectoryExists = FileSystemEntry.Exists(path: path, isDirectory: out var isDirectory);

            if (isDirectoryExists)
            {
                if (isDirectory == false)
                    return PathValidationError.NotADirectory;
            }
            else
            {
                // When nothing exists at the path yet, it passes if it is valid as a directory
                // path, so a folder still to be created is accepted.
                if (LongPathDirectory.IsDirectoryPathValid(path: path, flags: LongPathValidationFlags.None) == false)
                    return PathValidationError.IncorrectFormat;
            }

            return PathValidationError.None;
        }

        private static PathValidationError IsNotFullDrivePath(string path)
        {
            // This validator skips the shared helper, so length and existence are not checked;
            // only a drive root is rejected, with IsFullDrive.
            if (String.IsNullOrWhiteSpace(path))
            {
                return PathValidationError.Empty;
            }

            path = Environment.ExpandEnvironmentVariables(path);

            return LongPath.IsDriveRoot(path) ? PathValidationError.IsFullDrive : PathValidationError.None;
        }
    }
}
