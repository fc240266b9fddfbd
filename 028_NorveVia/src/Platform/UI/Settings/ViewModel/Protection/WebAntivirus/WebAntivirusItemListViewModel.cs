/*
 * Connects the generic checked-URL list to web antivirus settings by converting between
 * CheckedUrlItem entries and Rule entries, mapping Url to Address and Enabled to Enabled. Edits go
 * through the committable settings value's Configure method, and confirming calls its Commit;
 * HasChanges also comes from that value. Settings change notifications are posted to the UI thread
 * and pass through a 50 ms UiEventThrottle before the base list refresh runs. Derived classes
 * choose which rule list is used and what name it is given, and URL rule editing goes through the
 * injected view launcher.
 */
using System;

using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    public abstract class WebAntivirusItemListViewModel : UrlItemListViewModel<CheckedUrlItem, Rule>
    {
        private readonly ICommitableConfigurableValue<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings> _settings;
        private readonly IDefferedChangesViewModel _defferedChangesViewModel;
        private readonly IWebAntiVirusViewLauncher _viewLauncher;
        private readonly global::NorveVia.UI.Core.Threading.UiEventThrottle _throttler;
        private readonly Func<CheckedUrlItem> _urlItemFactory;

        protected WebAntivirusItemListViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ICommitableConfigurableValue<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings> settings,
            IDefferedChangesViewModel defferedChangesViewModel,
            IWebAntiVirusViewLauncher viewLauncher,
            Func<CheckedUrlItem> urlItemFactory) : base(backNavigationService, passwordAllowanceChecker)
        {
            _settings = settings.EnsureArgumentIsNotNull(nameof(settings));
            _defferedChangesViewModel = defferedChangesViewModel.EnsureArgumentIsNotNull(nameof(defferedChangesViewModel));
            _viewLauncher = viewLauncher.EnsureArgumentIsNotNull(nameof(viewLauncher));
            _urlItemFactory = urlItemFactory.EnsureArgumentIsNotNull(nameof(urlItemFactory));
            // Configured re-evaluates whether confirm is available. ValueChanged posts
            // OnSettingsChanged to the UI thread, and that override only updates the throttler.
            _settings.Configured += RaiseCanConfirmChanged;
            _settings.ValueChanged += (_, _) => InUiAsync(OnSettingsChanged);
            // The callback calls base.OnSettingsChanged directly; calling the override instead
            // would just update the throttler again and the list would never refresh.
            _throttler = new UiEventThrottle(() => InUiAsync(() => base.OnSettingsChanged()), TimeSpan.FromMilliseconds(50));
        }

        public abstract ListType ListType { get; }

        /// <summary>
        /// Whether there are pending changes is decided by the settings value itself, not by
        /// comparing list contents.
        /// </summary>
        protected override bool HasChanges => _settings.HasChanges;

        /// <summary>
        /// Every new list item, whether imported or converted from a rule, comes from the injected
        /// factory.
        /// </summary>
        protected override CheckedUrlItem CreateNewItem() => _urlItemFactory();

        protected override Rule ConvertListItemToSettingsItem(CheckedUrlItem listItem)
        {
            Guard.ArgumentIsNotNull(listItem, nameof(listItem));
            return new Rule
            {
                Address = listItem.Url,
                Enabled = listItem.Enabled
            };
        }

        protected override CheckedUrlItem ConvertSettingsItemToListItem(Rule settingsItem)
        {
            // Creates a new factory item for each rule and copies Address into Url.
            var result = _urlItemFactory();
            result.Enabled = settingsItem.Enabled;
            result.Url = settingsItem.Address;
            return result;
        }

        protected void ApplySettings(Action<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings> change) => _settings.Configure(change);

        /// <summary>
        /// Replaces the base refresh with a throttler update; the real base refresh runs from the
        /// throttle callback set up in the constructor.
        /// </summary>
        protected override void OnSettingsChanged() => _throttler.Update();

        protected override bool IsEqualByKeyFields(CheckedUrlItem item1, CheckedUrlItem item2)
        {
            // The key is the URL alone, compared ordinally, so "a.com" and "A.com" are different
            // keys; the enabled flag plays no part.
            return string.Compare(item1.Url, item2.Url, System.StringComparison.Ordinal) == 0;
        }

        protected override string ListItemToString(CheckedUrlItem listItem)
            => $"Url = {listItem.Url}, Enabled = {listItem.Enabled}";

        protected global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings Settings => _settings.Value;

        /// <summary>
        /// Confirming commits the pending changes that were made through ApplySettings.
        /// </summary>
        protected override void OnConfirm() => _settings.Commit();

        protected override void EditListItem(Rule urlRule, Action<Rule> commitCallback)
        {
            Guard.ArgumentIsNotNull(commitCallback, nameof(commitCallback));
            // The view launcher receives the deferred-changes view model along with the rule and
            // the callback.
            _viewLauncher.EditUrlRule(urlRule, commitCallback, _defferedChangesViewModel);
        }
    }
}
