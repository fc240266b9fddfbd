/*
 * Multi-line editor for protection-scope folder paths. Setting PathsListString splits the text
 * into non-empty lines and builds a ProtectionScopePathItem for each. It also lists the paths that
 * report IsPathInvalid in InvalidPaths, one per line.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
    public sealed class ProtectionScopePathsList : ProtectionScopePathItem
    {
        private string _pathsListString;
        public string PathsListString
        {
            get => _pathsListString;
            set
            {
                if (SetProperty(ref _pathsListString, value))
                {
                    SharedFolderPaths = _pathsListString.Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries).Select(p => new ProtectionScopePathItem(p, true)).ToArray();
                    InvalidPaths = string.Join(System.Environment.NewLine, SharedFolderPaths.Where(n => n.IsPathInvalid).Select(n => n.Path).ToArray());
                    RaisePropertyChanged(nameof(IsAnyPathInvalid));
                    RaisePropertyChanged(nameof(InvalidPaths));
                }
            }
        }

        public IEnumerable<ProtectionScopePathItem> SharedFolderPaths { get; private set; }

        public bool IsAnyPathInvalid => InvalidPaths.IsNotNullOrWhiteSpace();

        public override bool IsValid()
        {
            // False until the text is first set, since SharedFolderPaths starts null; an empty
            // list passes.
            return SharedFolderPaths?.All(n => n.IsValid()) == true;
        }

        public string InvalidPaths { get; private set; } = string.Empty;
    }
}
