/*
 * Presents the Do Not Track URL exclusions as an editable list, converting between list items that
 * carry a Url and UrlMatchingRule entries in the ExcludedUrls of the task settings. Add, replace
 * and delete calls from the base list class stage changes through Configure on the commitable
 * settings, and OnConfirm commits them. Editing raises an interaction request carrying the address
 * edit dialog, whose callback hands back a new rule. Settings events feed back into the list:
 * Configured refreshes whether confirming is possible, and ValueChanged reaches the base class's
 * OnSettingsChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;
// The exclusion edit dialog is the anti-fingerprinting one: the same address entry, validation and commit.
using DoNotTrackExclusionInteractionObject = NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiFingerprinting.AfpExclusionEditDialogViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack
{
    public sealed class DoNotTrackExclusionsViewModel : ItemsList.ItemListViewModelBase<DoNotTrackExclusionItem, UrlMatchingRule>,
        ICommitableViewModel
    {
        #region Fields

        private readonly ICommitableConfigurableValue<TaskSettings> _settings;
        private readonly Func<DoNotTrackExclusionItem> _doNotTrackExclusionItemFactory;

        private readonly Func<string, Action<string>, DoNotTrackExclusionInteractionObject>
            _doNotTrackExclusionInteractionObjectFactory;

        /// <summary>
        /// Set on cancel and never cleared, so after one cancel this instance no longer reports
        /// uncommitted changes.
        /// </summary>
        private bool _ignoreUncommitedChanges;

        #endregion

        #region Constructor

        public DoNotTrackExclusionsViewModel(BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ICommitableConfigurableValue<TaskSettings> settings,
            Func<DoNotTrackExclusionItem> doNotTrackExclusionItemFactory,
            Func<string, Action<string>, DoNotTrackExclusionInteractionObject>
                doNotTrackExclusionInteractionObjectFactory) : base(backNavigationService, passwordAllowanceChecker)
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings);
            _doNotTrackExclusionItemFactory =
                Guard.EnsureArgumentIsNotNull(doNotTrackExclusionItemFactory);
            _doNotTrackExclusionInteractionObjectFactory = Guard.EnsureArgumentIsNotNull(
                doNotTrackExclusionInteractionObjectFactory);

            SubscribeEvents(settings);
        }
        /// <summary>
        /// Raised by EditListItem with a dialog object for the view to show.
        /// </summary>
        public InteractionRequest<DoNotTrackExclusionInteractionObject> EditExclusionInteractionRequest { get; } = new();

        #endregion

        #region ItemListViewModelBase

        /// <summary>
        /// Both the change flag and the current list are read through the IConfigurableValue view
        /// of the same settings object.
        /// </summary>
        protected override bool HasChanges => ((IConfigurableValue<TaskSettings>) _settings).HasChanges;

        protected override IList<UrlMatchingRule> GetSettingsItemList() =>
            ((IConfigurableValue<TaskSettings>) _settings).Value.ExcludedUrls;

        protected override void ApplySettingsItemList(Action<IList<UrlMatchingRule>> change)
        {
        }

        /// <summary>
        /// Items match on Url alone, so two items with the same address count as one.
        /// </summary>
        protected override bool IsEqualByKeyFields(DoNotTrackExclusionItem item1, DoNotTrackExclusionItem item2) =>
            item1.Url == item2.Url;

        protected override UrlMatchingRule ConvertListItemToSettingsItem(DoNotTrackExclusionItem listItem)
        {
            // Every rule built from a list item applies to the whole domain;
            // ConvertSettingsItemToListItem copies only UrlMask, so a loaded rule's
            // ApplyToWholeDomain does not reach the list item.
            return new UrlMatchingRule {UrlMask = listItem.Url, ApplyToWholeDomain = true};
        }

        protected override DoNotTrackExclusionItem ConvertSettingsItemToListItem(UrlMatchingRule settingsItem)
        {
            var exclItem = _doNotTrackExclusionItemFactory();
            exclItem.Url = settingsItem.UrlMask;
            return exclItem;
        }

        protected override string ListItemToString(DoNotTrackExclusionItem listItem) => listItem.Url;

        protected override string GetSettingsName() => "DntSettings";

        /// <summary>
        /// listItem is null when adding, so the dialog opens with a null address; the confirmed
        /// address is wrapped in a whole-domain rule before commitCallback gets it.
        /// </summary>
        protected override void EditListItem(UrlMatchingRule listItem, Action<UrlMatchingRule> commitCallback)
        {
            Guard.ArgumentIsNotNull(commitCallback);
            var exclusionInteractionObject =
                _doNotTrackExclusionInteractionObjectFactory(listItem?.UrlMask,
                    url => commitCallback(new UrlMatchingRule {UrlMask = url, ApplyToWholeDomain = true}));
            EditExclusionInteractionRequest.Raise(exclusionInteractionObject);
        }

        protected override void OnAddItem(DoNotTrackExclusionItem listItem, UrlMatchingRule settingsItem)
        {
            Guard.ArgumentIsNotNull(settingsItem);
            // Staged through Configure; it is committed only when OnConfirm calls Commit.
            _settings.Configure(s => s.ExcludedUrls.Add(settingsItem));
        }

        protected override void OnReplaceItem(DoNotTrackExclusionItem oldListItem, DoNotTrackExclusionItem newListItem,
            UrlMatchingRule newSettingsItem)
        {
            Guard.ArgumentIsNotNull(oldListItem);
            Guard.ArgumentIsNotNull(newSettingsItem);

            var oldExcludedItemUrl = oldListItem.Url;
            _settings.Configure(s =>
            {
                // Only the first rule with the old mask is found. Example: editing "a.com" to
                // "b.com" overwrites that rule in place; if no rule has mask "a.com", the new rule
                // is appended instead.
                var ind = s.ExcludedUrls.IndexOf(exl => exl.UrlMask == oldExcludedItemUrl);
                if (ind >= 0)
                    s.ExcludedUrls[ind] = newSettingsItem;
                else
                    s.ExcludedUrls.Add(newSettingsItem);
            });
        }

        protected override void OnDeleteItems(ICollection<DoNotTrackExclusionItem> deletingItems)
        {
            Guard.ArgumentIsNotNull(deletingItems);

            // The set gives fast lookups for each rule, and duplicate URLs among the selected
            // items collapse to one entry.
            var deletingUrls = deletingItems.Select(item => item.Url).ToHashSet();
            // Every rule whose mask is in the set is removed, including repeated rules with the
            // same mask.
            _settings.Configure(s => s.ExcludedUrls.RemoveAll(exc => deletingUrls.Contains(exc.UrlMask)));
        }

        protected override void OnConfirm() => _settings.Commit();

        #endregion

        #region ICommitableViewModel

        /// <summary>
        /// Changes count only while CanConfirm holds and no cancel has happened.
        /// </summary>
        bool ICommitableViewModel.HasUncommitedChanges => !_ignoreUncommitedChanges && CanConfirm;

        /// <summary>
        /// A commit from the host takes the same Confirm path as the user's confirm action.
        /// </summary>
        void ICommitableViewModel.Commit() => Confirm();

        protected override void OnCancel()
        {
            // The flag is set before the base cancel runs.
            _ignoreUncommitedChanges = true;
            base.OnCancel();
        }

        #endregion

        #region Private functions

        private void SubscribeEvents(ICommitableConfigurableValue<TaskSettings> settings)
        {
            // Weak wrappers receive an unsubscribe action so they can detach themselves from the
            // settings events.
            settings.Configured += WeakEventHandler.Wrap(OnSettingsConfigured,
                eh => settings.Configured -= eh);
            settings.ValueChanged += WeakEventHandler.Wrap<Action<TaskSettings, TaskSettings>>(OnSettingsValueChanged,
                eh => settings.ValueChanged -= eh);
        }

        /// <summary>
        /// The old and new settings are not used; any value change leads to the same call.
        /// </summary>
        private void OnSettingsValueChanged(TaskSettings oldSettings, TaskSettings newSettings) => OnSettingsChanged();

        private void OnSettingsConfigured() => RaiseCanConfirmChanged();

        #endregion
    }
}
