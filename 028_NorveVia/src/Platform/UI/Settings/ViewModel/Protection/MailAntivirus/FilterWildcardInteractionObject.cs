/*
 * Drives the add/edit dialog for one filter mask: edits go to a working FilterWildcardItem built
 * by Clone, and commit is allowed only when it differs from the original, has a non-blank mask
 * and, for a new item, is not reported as existing by the supplied check. OnCommit passes the
 * working item to the callback.
 */
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.UI.Framework.Guards;
using System;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus
{
    public class FilterWildcardInteractionObject : CommitableInteractionObject
    {
        private readonly Func<FilterWildcardItem, bool> _isItemExist;
        private readonly FilterWildcardItem _originalFilterWildcard;
        private readonly FilterWildcardItem _filterWildcard;
        private readonly Action<FilterWildcardItem> _commitAction;

        public FilterWildcardInteractionObject(FilterWildcardItem filterWildcard,
            Action<FilterWildcardItem> commitAction,
            Func<FilterWildcardItem, bool> IsItemExist)
        {
            Guard.ArgumentIsNotNull(commitAction);
            Guard.ArgumentIsNotNull(IsItemExist);
            _commitAction = commitAction;
            _isItemExist = IsItemExist;

            IsNewFilter = filterWildcard == null;
            _originalFilterWildcard = (FilterWildcardItem) filterWildcard?.Clone() ?? new FilterWildcardItem();
            _filterWildcard = (FilterWildcardItem) _originalFilterWildcard.Clone();
            // For a new item the original gets an empty mask while the working item keeps the
            // default "*.*", so an untouched new dialog already differs and can commit "*.*"
            // unless the existence check rejects it.
            if(IsNewFilter) _originalFilterWildcard.Wildcard = String.Empty;
        }

        public bool IsNewFilter { get; }

        public string Wildcard
        {
            get
            {
                return _filterWildcard.Wildcard;
            }
            set
            {
                _filterWildcard.Wildcard = value;
                // Mask changes affect validity, the duplicate check and CanCommit, so all three
                // are re-announced; Enabled affects only CanCommit.
                RaisePropertyChanged(nameof(IsMaskValid));
                RaisePropertyChanged(nameof(IsNotOverwritingFlag));
                RaiseCanCommitChanged();
            }
        }

        public bool Enabled
        {
            get
            {
                return _filterWildcard.Enabled;
            }
            set
            {
                _filterWildcard.Enabled = value;
                RaiseCanCommitChanged();
            }
        }

        public bool IsMaskValid => _filterWildcard.WildcardMaskIsValidOrEmpty && IsNotOverwritingFlag;
        /// <summary>
        /// Duplicates are checked only for new items; editing an existing entry never runs the
        /// existence check.
        /// </summary>
        public bool IsNotOverwritingFlag => !IsNewFilter || !_isItemExist(_filterWildcard);
        protected override bool CanCommit => !_originalFilterWildcard.Equals(_filterWildcard) && _filterWildcard.IsValid() && IsNotOverwritingFlag;

        protected override void OnCommit() => _commitAction(_filterWildcard);
    }
}
