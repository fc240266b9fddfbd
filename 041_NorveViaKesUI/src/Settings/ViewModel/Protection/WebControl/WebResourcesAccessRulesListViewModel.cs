/*
 * Shows the web-control access rules as a checkable list and keeps two copies in step: the list
 * items and the rule list inside the settings. Loading wraps each settings rule in an
 * AccessRuleItem and subscribes to its property changes. Enabled and Verdict edits, deletes and
 * moves then reach the settings copy through ModifySettings, which finds the stored rule by Equals
 * against a clone taken before the change. Command availability depends on the read-only flag, the
 * checked count and SelectedRule, so each state change ends with RaiseCanExecuteChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.WebControl;
using NorveVia.Kes.UI.WebControl.Service;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Utility;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Settings;

    public sealed class WebResourcesAccessRulesListViewModel : WebControlSettingsPageBaseViewModel
    {
        private readonly DelegateCommand _deleteRulesCommand;
        private readonly DelegateCommand _editRuleCommand;
        private readonly DelegateCommand _addRuleCommand;
        private readonly DelegateCommand _moveUpCommand;
        private readonly DelegateCommand _moveDownCommand;

        /// <summary>
        /// Equality uses Rule.Equals, but the hash uses only Name, with 0 for a null name, so
        /// HashSet lookups rely on equal rules also sharing a Name.
        /// </summary>
        private readonly IEqualityComparer<Rule> _ruleEqualityComparer = EqualityComparerFactory<Rule>.Make((x, y) => x?.Equals(y) == true, x => x.Name?.GetHashCode() ?? 0);
        private readonly IWebControlViewLauncher _viewLauncher;
        /// <summary>
        /// Set while IsCheckedAllRules checks every item, so per-item notifications are skipped and
        /// raised once at the end.
        /// </summary>
        private bool _suppressedRuleCheckedEvents;
        private AccessRuleItem _selectedRules;

        public WebResourcesAccessRulesListViewModel(ICommitableConfigurableValue<Settings> settings, IWebControlViewLauncher viewLauncher, BackNavigationService backNavigationService) 
            : base(backNavigationService, settings)
        {
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            _addRuleCommand = new DelegateCommand(AddRule, () => !IsReadonly);
            _deleteRulesCommand = new DelegateCommand(RemoveSelectedRules, () => !IsReadonly && Rules.Any(r => r.IsChecked));
            _editRuleCommand = new DelegateCommand(EditRule, CanEditRule);
            // Move up needs exactly one checked item and a SelectedRule with a row above it; a
            // selection at index 0 gives newIndex -1 and disables the command.
            _moveUpCommand = new DelegateCommand(() => MoveRuleItem(SelectedRule, -1), () => !IsReadonly && CanMoveRuleItem(SelectedRule, -1) && Rules.Count(r => r.IsChecked) == 1);
            _moveDownCommand = new DelegateCommand(() => MoveRuleItem(SelectedRule, 1), () => !IsReadonly && CanMoveRuleItem(SelectedRule, 1) && Rules.Count(r => r.IsChecked) == 1);

            ReloadSettings();
        }

        public ItemsCollection<AccessRuleItem> Rules { get; private set; } = new ItemsCollection<AccessRuleItem>();

        /// <summary>
        /// The settings' Mandatory flag locks the list; add, delete, edit and both moves test it.
        /// </summary>
        public bool IsReadonly { get => Settings.Rules.Mandatory; }

        public AccessRuleItem SelectedRule
        {
            get => _selectedRules;
            set
            {
                // Compares by reference, so assigning the same item again raises no notifications.
                if (!ReferenceEquals(_selectedRules, value))
                {
                    var old = _selectedRules;
                    _selectedRules = value;
                    OnSelectedRuleChanged(old, _selectedRules);
                }
            }
        }

        /// <summary>
        /// Tri-state header checkbox: with three rules and one checked it returns null; it returns
        /// false when none are checked or the list is empty.
        /// </summary>
        public bool? IsCheckedAllRules
        {
            get
            {
                if (Rules.Count > 0)
                {
                    if (Rules.All(i => i.IsChecked)) return true;
                    if (Rules.Any(i => i.IsChecked) && Rules.Any(i => !i.IsChecked)) return null;
                }
                return false;
            }

            set
            {
                // An indeterminate (null) value from the UI counts as false and unchecks every
                // rule.
                var boolValue = value.GetValueOrDefault();
                using (SuppressPrincipalCheckedEvents())
                {
                    Rules.ForEach(r => r.IsChecked = boolValue);
                }
                RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(IsCheckedAllRules));
            }
        }

        public ICommand AddRuleCommand => _addRuleCommand;
        public ICommand EditRuleCommand => _editRuleCommand;
        public ICommand DeleteRulesCommand => _deleteRulesCommand;
        public ICommand MoveUpCommand => _moveUpCommand;
        public ICommand MoveDownCommand => _moveDownCommand;

        protected override void OnLoadedSettings()
        {
            var oldRules = Rules;
            // Builds a new collection instead of refilling the old one; the item handler is
            // attached only to the new collection.
            Rules = new ItemsCollection<AccessRuleItem>(Settings.Rules.Value.Select(ConvertSettingsItemToListItem));
            Rules.ItemPropertyChanged += OnRuleItemPropertyChanged;

            // Bindings move to the new collection before the old one is cleared, and all of this
            // runs synchronously on the UI thread.
            Executers.InUiSync(() =>
            {
                RaisePropertyChanged(nameof(Rules));
                oldRules?.Clear();
                RaiseCanExecuteChanged();
            });
        }

        private void OnRuleItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<AccessRuleItem> e)
        {
            Guard.ArgumentIsNotNull(sender, nameof(sender));
            Guard.ArgumentIsNotNull(e, nameof(e));

            Rule originalRule = null;
            
            switch (e.PropertyName)
            {
                // Check state is list-only and never written to settings.
                case nameof(e.Item.IsChecked):
                    if (!_suppressedRuleCheckedEvents)
                    {
                        RaiseCanExecuteChanged();
                        RaisePropertyChanged(nameof(IsCheckedAllRules));
                    }
                    break;
                
                case nameof(e.Item.Enabled):

                    var enabled = e.Item.Enabled;
                    // The clone keeps the old Enabled value, so it still equals the stored
                    // settings rule; if no stored rule matches, FirstOrDefault yields null and
                    // settings stay unchanged.
                    originalRule = e.Item.OriginalRule.Clone();
                    e.Item.OriginalRule.Enabled = enabled;
                    ModifySettings(s => s.Rules.Value.FirstOrDefault(r => r.Equals(originalRule))?.Enabled = enabled);
                    break;

                case nameof(e.Item.Verdict):

                    var verdict = e.Item.Verdict;
                    // Same clone-before-change pattern as Enabled, so the lookup finds the rule
                    // with its previous verdict.
                    originalRule = e.Item.OriginalRule.Clone();
                    e.Item.OriginalRule.Verdict = verdict;
                    ModifySettings(s => s.Rules.Value.FirstOrDefault(r => r.Equals(originalRule))?.Verdict = verdict);
                    break;
            }
        }

        private void AddRule()
        {
            // A null rule tells the launcher to create a new one inside the started transaction.
            _viewLauncher.EditRule(BeginTransaction(), null, this);
        }

        private void RemoveSelectedRules()
        {
            // The list is materialised first, because the items are then removed from Rules.
            var selectedItems = Rules.Where(r => r.IsChecked).ToList();
            if (selectedItems.Count == 0) return;

            // Clones are taken before the list items are removed, and they later match settings
            // rules through the name-hashed comparer.
            var rulesForDelete = selectedItems.Select(r => r.OriginalRule.Clone()).ToHashSet(_ruleEqualityComparer);
            selectedItems.ForEach(item => Rules.Remove(item));

            ModifySettings(s => s.Rules.Value.RemoveAll(r => rulesForDelete.Contains(r)));

            // The checked items are gone, so delete, edit and the header checkbox state change.
            RaiseCanExecuteChanged();
            RaisePropertyChanged(nameof(IsCheckedAllRules));
        }

        private void MoveRuleItem(AccessRuleItem item, int increment)
        {
            Guard.ArgumentIsNotNull(item, nameof(item));
            // Relies on CanMoveRuleItem having kept newIndex in range; for example, index 2 with
            // increment -1 moves the item to index 1.
            var index = Rules.IndexOf(item);
            var newIndex = index + increment;

            var rule = item.OriginalRule.Clone();
            Tracer.TraceInformation($"Moving rule item from {index} to {newIndex} position");
            Rules.Move(index, newIndex);

            ModifySettings(s =>
            {
                // The settings position is looked up on its own, and the settings are changed only
                // when a matching rule is found.
                var ruleIndex = s.Rules.Value.IndexOf(r => r.Equals(rule));
                if (ruleIndex >= 0)
                {
                    s.Rules.Value.RemoveAt(ruleIndex);
                    // The clone takes the original's place; for example, ruleIndex 2 with
                    // increment -1 is removed at 2 and inserted at 1.
                    s.Rules.Value.Insert(ruleIndex + increment, rule);
                }
            });

            // The moved item's new position decides whether it can move further.
            RaiseCanExecuteChanged();
        }

        private bool CanMoveRuleItem(AccessRuleItem item, int increment)
        {
            if (item == null)
            {
                return false;
            }
            // Moves are refused while IsBusy is set; otherwise the target index must fall within
            // 0..Count-1.
            if (!IsBusy)
            {
                var newIndex = Rules.IndexOf(item) + increment;
                return newIndex >= 0 && newIndex < Rules.Count;
            }
            return false;
        }


        private void OnSelectedRuleChanged(AccessRuleItem oldItem, AccessRuleItem newItem)
        {
            // Only notifies: the commands read SelectedRule when they execute or re-evaluate.
            RaisePropertyChanged(nameof(SelectedRule));
            RaiseCanExecuteChanged();
        }

        private void RaiseCanExecuteChanged()
        {
            _deleteRulesCommand.RaiseCanExecuteChanged();
            _editRuleCommand.RaiseCanExecuteChanged();
            _addRuleCommand.RaiseCanExecuteChanged();
            _moveUpCommand.RaiseCanExecuteChanged();
            _moveDownCommand.RaiseCanExecuteChanged();
        }

        private void EditRule()
        {
            // Uses the selected item's original rule; CanEditRule guarantees SelectedRule is
            // non-null.
            _viewLauncher.EditRule(BeginTransaction(), SelectedRule.OriginalRule, this);
        }

        private bool CanEditRule()
        {
            var selectedRule = SelectedRule != null;
            // Editing needs both a selection and exactly one checked item.
            var checkedRule = Rules.Count(r => r.IsChecked) == 1;
            Tracer.TraceInformation($"Is readonly: [{IsReadonly}]; is rule selected: [{selectedRule}]; is rule checked: [{checkedRule}]");
            return !IsReadonly && selectedRule && checkedRule;
        } 

        private IDisposable SuppressPrincipalCheckedEvents()
        {
            _suppressedRuleCheckedEvents = true;
            // The flag is cleared when the returned object is disposed, as the using block in
            // IsCheckedAllRules does.
            return Disposable.Create(() => _suppressedRuleCheckedEvents = false);
        }

        private AccessRuleItem ConvertSettingsItemToListItem(Rule rule)
        {
            // Each item receives the whole settings object as well as its own rule.
            return new AccessRuleItem(rule, Settings);
        }
    }
}
