/*
 * Holds dialog state for adding or editing one monitored file path. The constructor records the
 * starting path and the paths already in use. Every change to Path reruns validation, which sets
 * PathError and refreshes the error and commit notifications. A commit is possible only when the
 * path is non-blank, has no error and differs from the starting path. Committing hands the path to
 * the supplied callback.
 */
using NorveVia.Kis.UI.Settings.Common;
using System;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor.FileMonitoringObjects
{
    public sealed class FileMonitoringObjectInteractionObject : CommitableInteractionObject
    {
        private readonly string _originalPath;
        private readonly Action<string> _commitAction;
        private readonly string[] _existingPaths;
        private string _path;

        public FileMonitoringObjectInteractionObject(
            string path,
            string[] existingPaths,
            Action<string> commitAction)
        {
            _commitAction = Guard.EnsureArgumentIsNotNull(commitAction, nameof(commitAction));
            _existingPaths = Guard.EnsureArgumentIsNotNull(existingPaths, nameof(existingPaths));
            // Checked before null becomes empty, so null, empty and whitespace-only paths all mark
            // a new item.
            IsNewItem = string.IsNullOrWhiteSpace(path);
            path ??= string.Empty;

            _originalPath = path;
            _path = path;

            // Validates the starting path at once, so an initial conflict is shown before any
            // edit.
            UpdatePathError();
        }

        public bool IsNewItem { get; }

        public string Path
        {
            get { return _path; }
            set
            {
                SetProperty(ref _path, value, UpdatePathError);
            }
        }

        public bool HasError
        {
            get
            {
                // For example, " C:\logs" trims to a different string and counts as an error. Any
                // PathError other than None or Masked also counts as an error.
                return
                    Path != null && !Path.Trim().Equals(Path, StringComparison.OrdinalIgnoreCase) ||
                    PathError.NotIn(
                        PathValidationError.None,
                        PathValidationError.Masked);
            }
        }

        public PathValidationError PathError { get; private set; }

        /// <summary>
        /// The comparison is ordinal, so retyping exactly the original path keeps commit disabled.
        /// </summary>
        protected override bool CanCommit => Path.IsNotNullOrWhiteSpace() && !HasError && _originalPath != _path;

        protected override void OnCommit() => _commitAction(_path);

        private void UpdatePathError()
        {
            // Contains uses ordinal, case-sensitive equality, and a duplicate takes precedence
            // over the mask check.
            if (_existingPaths.Contains(Path))
            {
                PathError = PathValidationError.AlreadyExists;
            }
            else if ((PathError = PathValidators.IsMasked(Path)) == PathValidationError.Masked)
            {
                PathError = PathValidationError.None;
            }

            RaisePropertyChanged(nameof(PathError));
            RaisePropertyChanged(nameof(HasError));
            // CanCommit depends on PathError, so the commit state must be refreshed after each
            // validation.
            RaiseCanCommitChanged();
        }
    }
}
