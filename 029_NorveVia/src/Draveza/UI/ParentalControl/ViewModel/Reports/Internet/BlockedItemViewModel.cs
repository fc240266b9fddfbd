/*
 * Wraps one BlockedItem for the report list and tracks whether the website exclusion list already
 * holds a rule with the same name, compared without regard to case. HasWebsiteRule is computed at
 * construction and again every time the list raises ItemsRecreated. The two CanXxx flags are
 * derived from it, so a blocked download never offers either rule action. The two commands use the
 * navigator to open either the rule for this item's name or the whole rule list, both for the
 * given user.
 */
using System;
using System.Linq;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Machine.WindowsInterop.Managed.Helpers;
using System.Windows.Input;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet
{
    public sealed class BlockedItemViewModel : BaseViewModel
    {
        #region Private fields

        private readonly WebsiteExclusionList _websiteRules;

        #endregion


        #region Constructors

        public BlockedItemViewModel(BlockedItem blockedItem, WebsiteExclusionList websiteRules, ViewNavigator viewNavigator, string userId)
        {
            Guard.ArgumentIsNotNull(blockedItem, "blockedItem");
            Guard.ArgumentIsNotNull(websiteRules, "websiteRules");
            Guard.ArgumentIsNotNull(viewNavigator, "viewNavigator");

            BlockedItem = blockedItem;

            _websiteRules = websiteRules;
            // The rule list can be rebuilt after this view model exists, so the flag is recomputed
            // on every ItemsRecreated event.
            _websiteRules.ItemsRecreated += (o, e) => LoadSettings();
            LoadSettings();

            ShowWebsiteRuleCommand = new DelegateCommand(() => viewNavigator.ShowWebsiteExclusionRuleForUser(BlockedItem.Name, userId));
            ShowWesiteRulesCommand = new DelegateCommand(() => viewNavigator.ShowWebsitesExclusionsForUser(userId));
        }

        #endregion


        #region Public properties

        public BlockedItem BlockedItem { get; private set; }

        public bool CanAddWesiteRule
        {
            get { return (BlockedItem.IsBlockedDownload == false) && (HasWebsiteRule == false); }
        }

        public bool CanEditWesiteRule
        {
            get { return (BlockedItem.IsBlockedDownload == false) && (HasWebsiteRule == true); }
        }

        public bool HasWebsiteRule { get; private set; }

        public ICommand ShowWebsiteRuleCommand { get; private set; }

        public ICommand ShowWesiteRulesCommand { get; private set; }

        #endregion


        #region Private methods

        private void LoadSettings()
        {
            // The match uses ordinal comparison that ignores case, so a rule named "Example.com"
            // matches an item named "example.com".
            bool hasWebsiteRule = _websiteRules.Items.Any(rule => string.Compare(rule.Name, BlockedItem.Name, StringComparison.OrdinalIgnoreCase) == 0);
            // When nothing changed, no notification is raised. Otherwise RaiseAllPropertiesChanged
            // also refreshes CanAddWesiteRule and CanEditWesiteRule, which have no notifications
            // of their own.
            if (hasWebsiteRule == HasWebsiteRule)
            {
                return;
            }

            HasWebsiteRule = hasWebsiteRule;
            RaiseAllPropertiesChanged();
        }

        #endregion
    }
}
