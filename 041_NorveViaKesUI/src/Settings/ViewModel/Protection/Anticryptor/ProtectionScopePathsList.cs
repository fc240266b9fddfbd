/*
 * Parses a multi-line path text into enabled ProtectionScopePathItem objects and reports the paths
 * that fail validation. Setting PathsListString rebuilds SharedFolderPaths and InvalidPaths, then
 * notifies IsAnyPathInvalid, InvalidPaths and HasErrors. IsValid, and through it HasErrors, needs
 * at least one path, and every path must be valid.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Compatibility;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{
    public sealed class ProtectionScopePathsList: ProtectionScopePathItem
    {
        public string PathsListString
        {
            get => _pathsListString;

            set
            {
                if (this.SetProperty(ref _pathsListString, value, nameof(PathsListString)))
                {
                    // Each line becomes an enabled path item; empty lines are dropped and
                    // whitespace-only ones are kept.
                    SharedFolderPaths = _pathsListString.Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries)
                        .Select(p => new ProtectionScopePathItem(p, enabled: true))
                        .ToArray();

                    InvalidPaths = string.Join(System.Environment.NewLine,
                        SharedFolderPaths.Where(n => n.IsPathInvalid).Select(n => n.Path).ToList());

                    RaisePropertyChanged(nameof(IsAnyPathInvalid));
                    RaisePropertyChanged(nameof(InvalidPaths));
                    RaisePropertyChanged(nameof(HasErrors));
                }
            }
        }

        public IReadOnlyCollection<ProtectionScopePathItem> SharedFolderPaths { get; private set; }

        public string InvalidPaths { get; private set; } = string.Empty;

        public bool IsAnyPathInvalid
        {
            get => InvalidPaths.IsNotNullOrWhiteSpace();
        }

        /// <summary>
        /// Hides the inherited HasErrors: code reaching the object through this type gets !IsValid,
        /// which is true for example while no path has been entered.
        /// </summary>
        public new bool HasErrors
        {
            get => !IsValid();
        }

        public bool IsCreateNewItemMode { get; set; } = true;

        public ProtectionScopePathsList() { }

        /// <summary>
        /// SharedFolderPaths stays null until the text first changes, and an empty list is also
        /// invalid, so a fresh instance reports errors.
        /// </summary>
        public override bool IsValid() => SharedFolderPaths != null && SharedFolderPaths.Any() && SharedFolderPaths.All(m => m.IsValid());

        private string _pathsListString;
    }
}
