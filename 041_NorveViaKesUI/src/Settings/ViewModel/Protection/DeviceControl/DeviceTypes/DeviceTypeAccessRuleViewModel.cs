/*
 * Shows and edits the access rule for one device type: its verdict, its iTunes flag and its list
 * of rule attributes, on top of a shared configurable settings value. The base list class works on
 * a detached copy of the attributes and writes the whole list back through ApplySettingsItemList.
 * Editing one attribute opens a child transaction on the settings; it is committed only when the
 * editor confirms. The view model listens to settings changes from construction until it is
 * confirmed or cancelled.
 */
using NorveVia.Kes.UI.DeviceControl;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.DeviceControl.SettingsExtensions;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    using Attribute = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute;
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    public class DeviceTypeAccessRuleViewModel : ItemListViewModelBase<RuleAttributeViewModel, Attribute>
    {
        private readonly IDeviceTypesNavigation _navigation;
        private readonly IConfigurableValue<Settings> _settings;

        public DeviceTypeAccessRuleViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            IConfigurableValue<Settings> settings,
            DeviceType deviceType,
            IDeviceTypesNavigation navigation) : base(backNavigationService, passwordAllowanceChecker)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            Guard.ArgumentIsNotNull(navigation, nameof(navigation));

            _navigation = navigation;
            _settings = settings;

            // The subscription lasts until OnConfirm or OnCancel removes it; until then every
            // settings change reaches OnSettingsChangedCore.
            SubscribeOnSettingsChanged();

            DeviceType = deviceType;

            // Only Access is re-announced on reload; AllowITunesAccess raises no change here.
            ReloadSettings();
        }

        public DeviceType DeviceType { get; }

        public Verdict Access
        {
            get { return GetCurrentRule(_settings.Value).Verdict; }
            set
            {
                // The comparison skips Configure and the notification when the value is already
                // the same.
                if (Access != value)
                {
                    _settings.Configure(s => GetCurrentRule(s).Verdict = value);
                    RaisePropertyChanged(nameof(Access));
                }
            }
        }

        public bool AllowITunesAccess
        {
            get { return GetCurrentRule(_settings.Value).AllowITunesAccess; }
            set
            {
                if (AllowITunesAccess != value)
                {
                    _settings.Configure(s => GetCurrentRule(s).AllowITunesAccess = value);
                    RaisePropertyChanged(nameof(AllowITunesAccess));
                }
            }
        }

        protected override bool HasChanges => _settings.HasChanges;

        /// <summary>
        /// A null listItem means a new attribute, and the editor is opened with a null view model.
        /// The edit runs on a transaction begun from _settings and is committed into it only inside
        /// the confirmation handler. After that commit, the edited attribute is handed back to the
        /// base list through commitCallback.
        /// </summary>
        protected override void EditListItem(Attribute? listItem, Action<Attribute> commitCallback)
        {
            Guard.ArgumentIsNotNull(commitCallback, nameof(commitCallback));

            var listOrDefault = listItem != null ? ConvertSettingsItemToListItem(listItem) : null;

            var childSettings = _settings.BeginTransaction();
            _navigation.RuleAttributeEdit(childSettings, listOrDefault, DeviceType)
                .OnConfirmed<RuleAttributeViewModel>(arg =>
                {
                    _settings.CommitTransaction(childSettings);
                    commitCallback(arg.ToNativeAttribute());
                });
        }

        /// <summary>
        /// GetSettingsItemList supplies a working copy, the base class mutates it, and one
        /// Configure call then replaces the rule's Attributes wholesale. This way the settings see
        /// a single change, not one per item.
        /// </summary>
        protected override void ApplySettingsItemList(Action<IList<Attribute>> change)
        {
            var tempList = GetSettingsItemList();
            change(tempList);

            _settings.Configure(s =>
            {
                var rule = GetCurrentRule(s);
                rule.Attributes.Clear();
                rule.Attributes.AddRange(tempList);
            });
        }

        protected override bool IsEqualByKeyFields(RuleAttributeViewModel item1, RuleAttributeViewModel item2)
        {
            // Two items count as the same when their enabled schedule names match in order, their
            // concatenated principals string is equal, and their priorities are equal. For
            // example, identical principals and schedules with priority 1 versus 2 are different
            // items.
            return item1.AllowedOperations.EnabledScheduleNames.SequenceEqual(item2.AllowedOperations.EnabledScheduleNames) && 
                item1.Principals.ConcatenetedPrincipals == item2.Principals.ConcatenetedPrincipals &&
                item1.Priority == item2.Priority;
        }

        protected override Attribute? ConvertListItemToSettingsItem(RuleAttributeViewModel listItem)
            => listItem.ToNativeAttribute();

        protected override RuleAttributeViewModel ConvertSettingsItemToListItem(Attribute settingsItem)
            => new RuleAttributeViewModel(settingsItem, DeviceType, _settings.Value);

        protected override string? ListItemToString(RuleAttributeViewModel listItem)
            => listItem.Principals.ConcatenetedPrincipals;

        protected override void OnConfirm() => UnsubscribeOnSettingsChanged();

        protected override void OnCancel() => UnsubscribeOnSettingsChanged();

        /// <summary>
        /// Each attribute is deep-copied. The copy's AllowedOperations is then cleared and refilled
        /// with DeepCopy of each source operation, so the working list is built from copies rather
        /// than the live settings objects.
        /// </summary>
        protected override IList<Attribute> GetSettingsItemList()
        {
            var settings = GetCurrentRule(_settings.Value).Attributes;
            return settings.Select(attr =>
            {
                var tempRule = attr.DeepCopy();
                tempRule.AllowedOperations.Clear();
                foreach (var attrAllowedOperations in attr.AllowedOperations)
                    tempRule.AllowedOperations.Add(attrAllowedOperations.DeepCopy());
                return tempRule;
            }).ToList();
        }

        /// <summary>
        /// This is a fixed name returned to the base class.
        /// </summary>
        protected override string GetSettingsName()
            => "RuleAttribute";

        protected override void OnSettingsChangedCore() => ReloadSettings();

        protected override void OnItemPropertyChanged(object? sender, ItemPropertyChangedEventArgs<RuleAttributeViewModel> e)
        {
            base.OnItemPropertyChanged(sender, e);

            // A Priority edit on an item is pushed through the base Apply path with an empty
            // action, so the list is written back to the settings. Other property changes only get
            // the base handling.
            if (new [] {nameof(RuleAttributeViewModel.Priority)}.Contains(e.PropertyName))
                Apply(new[] { e.Item }, vm => { });
        }

        private void ReloadSettings()
        {
            RaisePropertyChanged(nameof(Access));
        }

        private DeviceAccessRule GetCurrentRule(Settings s)
            => s.GetDeviceAccessRule(DeviceType);

        private void SubscribeOnSettingsChanged()
            => _settings.ValueChanged += OnSettingsChanged;

        private void UnsubscribeOnSettingsChanged()
            => _settings.ValueChanged -= OnSettingsChanged;

        private void OnSettingsChanged(Settings oldSettings, Settings newSettings)
            => OnSettingsChanged();
    }
}
