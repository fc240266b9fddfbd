/*
 * Presents the anti-fingerprinting URL exclusion list and routes each add, replace and delete into
 * ExcludedUrls through Configure on the shared settings transaction. Editing goes through the
 * injected dialog factory and EditExclusionRequest, and the dialog's commit callback hands the
 * entered text back to the base list logic. Transaction ValueChanged events refresh the list
 * through OnSettingsChanged, and Configured events re-evaluate whether confirm is available.
 * Confirm commits the transaction and cancel discards it, so list edits stay pending in the
 * transaction until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiFingerprint;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Common.Services;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiFingerprinting
{
    public sealed class AfpExclusionsViewModel : ItemsList.ItemListViewModelBase<AfpExclusionItem, string>
    {
        public InteractionRequest<AfpExclusionEditDialogViewModel> EditExclusionRequest { get; }
            = new InteractionRequest<AfpExclusionEditDialogViewModel>();

        public AfpExclusionsViewModel(
            ICommitableConfigurableValue<AntiFingerprintTaskSettings> transaction,
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            Func<string, Action<string>, AfpExclusionEditDialogViewModel> exclusionEditDialogFactory
        ) : base(backNavigationService, passwordAllowanceChecker)
        {
            _transaction = Guard.EnsureArgumentIsNotNull(transaction, nameof(transaction));
            _exclusionEditDialogFactory = Guard.EnsureArgumentIsNotNull(
                exclusionEditDialogFactory,
                nameof(exclusionEditDialogFactory)
            );

            SubscribeEvents(transaction);
        }

        /// <summary>
        /// Pending changes are read from the transaction, not tracked by the list itself.
        /// </summary>
        protected override bool HasChanges => _transaction.HasChanges;

        protected override void EditListItem(string exclusion, Action<string> commitCallback)
        {
            Guard.ArgumentIsNotNull(commitCallback, nameof(commitCallback));

            // The callback is wrapped in a new delegate before being handed to the dialog, which
            // calls it with the entered text from its OnCommit.
            var dialog = _exclusionEditDialogFactory(exclusion, value => commitCallback(value));
            EditExclusionRequest.Raise(dialog);
        }

        protected override IList<string> GetSettingsItemList()
        {
            return _transaction.Value.ExcludedUrls;
        }

        protected override void ApplySettingsItemList(Action<IList<string>> change)
        {
        }

        protected override void OnAddItem(AfpExclusionItem listItem, string exclusion)
        {
            Guard.ArgumentIsNotNull(exclusion, nameof(exclusion));

            _transaction.Configure(s => s.ExcludedUrls.Add(exclusion));
        }

        protected override void OnReplaceItem(AfpExclusionItem oldListItem, AfpExclusionItem newListItem, string newExclusion)
        {
            Guard.ArgumentIsNotNull(oldListItem, nameof(oldListItem));
            Guard.ArgumentIsNotNull(newExclusion, nameof(newExclusion));
            var oldExclusion = oldListItem.Value;

            _transaction.Configure(s =>
            {
                // Matching is by exact string, and only the first match is replaced. With ["a",
                // "b"], replacing "b" by "c" yields ["a", "c"]. If the list holds only ["a"], "c"
                // is appended instead, which also yields ["a", "c"].
                int index = s.ExcludedUrls.IndexOf(x => x == oldExclusion);

                if (index >= 0)
                {
                    s.ExcludedUrls[index] = newExclusion;
                }
                else
                {
                    s.ExcludedUrls.Add(newExclusion);
                }
            });
        }

        protected override void OnDeleteItems(ICollection<AfpExclusionItem> deletingItems)
        {
            Guard.ArgumentIsNotNull(deletingItems, nameof(deletingItems));

            // A hash set of the selected values lets RemoveAll drop every matching entry, so
            // duplicates of a deleted string are removed as well.
            var deletingExclusions = deletingItems.Select(x => x.Value).ToHashSet();
            _transaction.Configure(s => s.ExcludedUrls.RemoveAll(deletingExclusions.Contains));
        }

        protected override bool IsEqualByKeyFields(AfpExclusionItem item1, AfpExclusionItem item2)
        {
            // Two items count as the same when their strings match exactly and case-sensitively.
            return item1.Value == item2.Value;
        }

        protected override string ConvertListItemToSettingsItem(AfpExclusionItem listItem)
        {
            return listItem.Value;
        }

        protected override AfpExclusionItem ConvertSettingsItemToListItem(string exclusion)
        {
            return new AfpExclusionItem(exclusion);
        }

        protected override string ListItemToString(AfpExclusionItem listItem)
        {
            // Produces text such as AfpExclusion("*.site") for the item.
            return $@"AfpExclusion(""{listItem.Value}"")";
        }

        protected override string GetSettingsName()
        {
            return "AfpSettings";
        }

        protected override void OnConfirm()
        {
            _transaction.Commit();
        }

        protected override void OnCancel()
        {
            // Base cancellation runs first, and only then are the transaction's pending changes
            // discarded.
            base.OnCancel();
            _transaction.Discard();
        }

        private void SubscribeEvents(ICommitableConfigurableValue<AntiFingerprintTaskSettings> transaction)
        {
            // Both subscriptions go through WeakEventHandler.Wrap, and each is given a callback
            // that removes the wrapped handler from the same event.
            transaction.ValueChanged += WeakEventHandler.Wrap<Action<AntiFingerprintTaskSettings,
                AntiFingerprintTaskSettings>>(OnTransactionValueChanged, handler => transaction.ValueChanged -= handler);

            transaction.Configured += WeakEventHandler.Wrap(
                RaiseCanConfirmChanged,
                handler => transaction.Configured -= handler
            );
        }

        /// <summary>
        /// The old and new settings are both ignored, and any value change triggers a full list
        /// refresh through OnSettingsChanged.
        /// </summary>
        private void OnTransactionValueChanged(
            AntiFingerprintTaskSettings _,
            AntiFingerprintTaskSettings __
        ) => OnSettingsChanged();

        private readonly ICommitableConfigurableValue<AntiFingerprintTaskSettings> _transaction;

        private readonly Func<string, Action<string>, AfpExclusionEditDialogViewModel> _exclusionEditDialogFactory;
    }
}
