/*
 * Validates a masked file path against the paths already entered and returns a PathValidationError
 * code. The path must be non-blank and not already listed. It must also start with a drive letter
 * or an environment variable reference. After the variables are expanded, a search mask is checked
 * for bad sequences, a network root and the drive type, while a plain path is passed to
 * PathValidators.IsLocal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Platform.Services.Interactivity;
using static NorveVia.UI.Platform.Services.Interactivity.PathValidationError;

namespace NorveVia.Kes.UI.SystemIntegrityMonitor.Services.Validators
{
    public static class SimMaskedPathValidators
    {
        /// <summary>
        /// Exposed as a delegate so it can be passed wherever a validator function is expected.
        /// </summary>
        public static Func<string, IEnumerable<string>, PathValidationError> IsValidAndUnique = IsValidAndUniquePath;
        private static readonly Regex _maskedPathStart = new Regex(@"^[a-zA-Z]:\\|^%\S[^=]+%", RegexOptions.Compiled);
        private static readonly Regex _incorrectSequences = new Regex(@"%%|\*\*\*|\?\*|\*\?|%(\S*=\S*)%|\\\.|\\\\", RegexOptions.Compiled);

        private static PathValidationError IsValidAndUniquePath(string maskedPath,
            IEnumerable<string> pathsCollection)
        {
            if (String.IsNullOrWhiteSpace(maskedPath))
            {
                return Empty;
            }

            // Compares the raw, unexpanded text with the default case-sensitive string equality.
            if (pathsCollection.Contains(maskedPath))
            {
                return NotUnique;
            }

            if (!_maskedPathStart.IsMatch(maskedPath))
            {
                return IncorrectFormat;
            }
            var expandedPath = Environment.ExpandEnvironmentVariables(maskedPath);
            if (LongPath.IsSearchMask(expandedPath))
            {
                // Checked again after expansion, since a variable's value need not start with a
                // drive letter.
                if (!_maskedPathStart.IsMatch(expandedPath) || _incorrectSequences.IsMatch(expandedPath))
                {
                    return IncorrectFormat;
                }

                // The root is the text before the first search mask symbol, which is what the
                // drive checks below examine.
                var root = expandedPath.Substring(0, expandedPath.IndexOfAny(LongPath.SearchMaskSymbols));
                if (LongPath.CanBeNetworkPath(root))
                {
                    return NetworkNotAllowed;
                }

                if (!DriveChecker.IsLocalDrive(root)
                    && !DriveChecker.IsRemovableDrive(root))
                {
                    return ShouldBeLocalOrRemovable;
                }

                return None;
            }

            return PathValidators.IsLocal.Invoke(maskedPath);
        }
    }
}
