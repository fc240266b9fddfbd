/*
 * Shows the trusted-application rules as one list that merges the user's whitelist rules with the
 * predefined ones, while edits target only the user's list. The displayed order places system
 * rules first, predefined rules next and the remaining user rules last. A status change on a shown
 * item is applied at once to the matching rule in either list inside Settings.Configure. When the
 * base class writes the list back, items built from category rules are left out.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Extensions;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Settings;

    /// <summary>
    ///     Trusted applications
    /// </summary>
    public sealed class WhiteListRulesViewModel : ListRulesViewModel
    {
        #region Constructors

        public WhiteListRulesViewModel(BackNavigationService backNavigationService, IPasswordAllowanceChecker passwordAllowanceChecker, ICommitableConfigurableValue<Settings> settings, IInternalEacViewLauncher viewLauncher)
            : base(backNavigationService, passwordAllowanceChecker, settings, viewLauncher)
        {
        }

        #endregion Constructors

        #region Public methods

        public override bool IsWhiteList => true;

        #endregion Public methods

        #region Override methods

        /// <summary>
        /// The editable list is the user's whitelist only; predefined rules are shown but never
        /// returned here.
        /// </summary>
        protected override IList<Rule> GetRulesList(Settings settings)
        {
            return Guard.EnsureArgumentIsNotNull(settings, nameof(settings)).WhiteListRules.Value;
        }

        protected override IList<Rule> GetSettingsItemList()
        {
            // For WhiteListRules [A system, B, C system] and predefined [P], the displayed list is
            // [A, C, P, B].
            var result = Settings.Value.WhiteListRules.Value.Where(r => r.IsSystem).ToList();

            result.AddRange(Settings.Value.PredefinedWhiteListRules.Value);
            result.AddRange(Settings.Value.WhiteListRules.Value.Where(r => !r.IsSystem));

            return result;
        }

        protected override bool IsReadOnlyList(Settings settings)
        {
            // The list is read-only when the whitelist value is marked mandatory.
            return Guard.EnsureArgumentIsNotNull(settings, nameof(settings)).WhiteListRules.Mandatory;
        }

        protected override void OnItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<RuleItemViewModel> e)
        {
            base.OnItemPropertyChanged(sender, e);

            // Only status changes are written back here; other properties are handled by the base
            // class alone.
            if (e.PropertyName != nameof(RuleItemViewModel.Status))
            {
                return;
            }

            var state = e.Item.Status.ToRuleState();
            // The copy is taken before State changes, so the lookup below searches for the rule as
            // it was before this change.
            var originalRule = e.Item.OriginalRule.DeepCopy();
            e.Item.OriginalRule.State = state;

            Settings.Configure(s =>
            {
                // Both user and predefined lists are searched; if no rule equals the copy, the
                // settings stay unchanged.
                var rule = s.WhiteListRules.Value.Concat(s.PredefinedWhiteListRules.Value).FirstOrDefault(r => r.Equals(originalRule));

                if (rule != null)
                {
                    rule.State = state;
                }
            });
        }

        protected override void UpdateSettingsItemList(IEnumerable<RuleItemViewModel> items)
        {
            // Items whose original rule is a RuleWithCategory are dropped before the base class
            // writes the list back.
            base.UpdateSettingsItemList(items.Where(item => item.OriginalRule is not RuleWithCategory));
        }
        #endregion
    }
}
