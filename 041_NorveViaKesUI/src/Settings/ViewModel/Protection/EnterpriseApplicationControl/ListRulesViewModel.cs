/*
 * Base for list pages that edit application-control rules. A subclass picks which rule list in the
 * settings is shown and when that list is read-only. Reads of the generic item-list base go to the
 * current settings value, edits go through Configure, and OnConfirm commits them. Rules with an
 * embedded category are wrapped directly. Other rules are matched by UID against the custom
 * categories held in the settings. Settings events refresh the read-only state and confirm
 * availability.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Lists;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Settings;

    public abstract class ListRulesViewModel : ItemListViewModelBase<RuleItemViewModel, Rule>
    {
        private readonly IInternalEacViewLauncher _viewLauncher;

        public abstract bool IsWhiteList { get; }

        protected abstract IList<Rule> GetRulesList(Settings settings);

        protected abstract bool IsReadOnlyList(Settings settings);

        protected ListRulesViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ICommitableConfigurableValue<Settings> settings,
            IInternalEacViewLauncher viewLauncher)
            : base(backNavigationService, passwordAllowanceChecker)
        {
            this._viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            this.Settings = Guard.EnsureArgumentIsNotNull(settings, null, nameof(settings));

            this.SubscribeEvents(settings);

            // Read-only state is taken from the settings at construction and is computed again in
            // OnSettingsChangedCore whenever the settings value changes.
            this.IsReadOnly = this.IsReadOnlyList(settings.Value);
        }

        protected ICommitableConfigurableValue<Settings> Settings { get; }

        protected override bool HasChanges => this.Settings.HasChanges;

        protected override string GetSettingsName() => "EAC";

        protected override IList<Rule> GetSettingsItemList()
        {
            return this.GetRulesList(this.Settings.Value);
        }

        /// <summary>
        /// The edit runs on the rule list of the settings instance that Configure passes in, not on
        /// a list read earlier.
        /// </summary>
        protected override void ApplySettingsItemList(Action<IList<Rule>> change) => this.Settings.Configure(
            s => change(this.GetRulesList(s)));

        protected override Rule ConvertListItemToSettingsItem(RuleItemViewModel listItem) => Guard.EnsureArgumentIsNotNull(listItem, null, nameof(listItem)).GetRule();

        protected override RuleItemViewModel ConvertSettingsItemToListItem(Rule rule)
        {
            // A rule without an embedded category gets true as the second argument when no custom
            // category matches its CategoryUid, ignoring case.
            return rule is RuleWithCategory withCategory
                ? new RuleItemViewModel(withCategory)
                : new RuleItemViewModel(Guard.EnsureArgumentIsNotNull(rule, null, nameof(rule)), this.FindCustomCategoryByUid(rule.CategoryUid) == null);
        }

        /// <summary>
        /// Items count as the same when their names match by ordinal, case-sensitive comparison; no
        /// other field is compared.
        /// </summary>
        protected override bool IsEqualByKeyFields(RuleItemViewModel item1, RuleItemViewModel item2) => string.Equals(item1.Name, item2.Name);

        protected override string ListItemToString(RuleItemViewModel listItem) => listItem.Name;

        protected override bool CanEditItem(RuleItemViewModel item) => !item.IsNotAvailableCategory;

        protected override void EditListItem(Rule rule, Action<Rule> commitCallback)
        {
            Guard.ArgumentIsNotNull(commitCallback, null, nameof(commitCallback));

            // The embedded category wins. Otherwise the category is looked up by UID, and a null
            // rule gets a null category.
            var category = rule is RuleWithCategory ruleWithCategory
                ? ruleWithCategory.Category
                : rule != null ? this.FindCustomCategoryByUid(rule.CategoryUid) : null;

            var context = new RuleContext
            {
                IsAllowingRule = this.IsWhiteList,
                Rule = rule,
                Category = category,
                EnableControlModules = this.Settings.Value.ModuleControl.Value != 0,
                ExistingNames = this.Items.Select(item => item.Name).ToArray()
            };

            this._viewLauncher.EditRule(context, (r, c) =>
            {
                // The category returned by the editor replaces the custom category with the same
                // Uid, or is appended if none matches. This happens before the rule is passed to
                // commitCallback.
                this.Settings.Configure(s => s.CustomCategories.Value.ReplaceFirstOrAdd(cat => cat.Uid == c.Uid, c));
                commitCallback(r);
            });
        }

        protected override void OnConfirm() => this.Settings.Commit();

        protected override void OnDeleteItems(ICollection<RuleItemViewModel> deletingItems)
        {
            Guard.ArgumentIsNotNull(deletingItems, null, nameof(deletingItems));

            // After the base removes the items, custom categories whose Uid equals a deleted
            // item's Uid are dropped, ignoring case. For example, deleting an item with Uid "A1"
            // also removes a category with Uid "a1".
            base.OnDeleteItems(deletingItems);

            var categoryUids = deletingItems
                .Select(r => r.Uid)
                .ToHashSet(StringComparer.OrdinalIgnoreCase);

            this.Settings.Configure(s => s.CustomCategories.Value.RemoveAll(c => categoryUids.Contains(c.Uid)));
        }

        protected override void OnSettingsChangedCore()
        {
            this.IsReadOnly = this.IsReadOnlyList(this.Settings.Value);
        }

        private CustomCategory FindCustomCategoryByUid(string uid) => this.Settings.Value.CustomCategories.Value.FirstOrDefault(c => string.Equals(c.Uid, uid, StringComparison.OrdinalIgnoreCase));

        private void SubscribeEvents(ICommitableConfigurableValue<Settings> settings)
        {
            // Each handler is wrapped together with a callback that detaches it from the settings
            // events.
            settings.Configured += WeakEventHandler.Wrap(this.OnSettingsConfigured, eh => settings.Configured -= eh);
            settings.ValueChanged += WeakEventHandler.Wrap<Action<Settings, Settings>>(this.OnSettingsValueChanged, eh => settings.ValueChanged -= eh);
        }

        /// <summary>
        /// A value change re-runs the base settings handling, while Configured only re-evaluates
        /// whether Confirm can run.
        /// </summary>
        private void OnSettingsValueChanged(Settings oldSettings, Settings newSettings) => this.OnSettingsChanged();

        private void OnSettingsConfigured() => this.RaiseCanConfirmChanged();
    }
}
