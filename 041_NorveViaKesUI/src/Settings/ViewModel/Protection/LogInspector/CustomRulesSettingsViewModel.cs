/*
 * Backs the page that lists the log inspector's custom rules, where the user adds, edits, deletes,
 * checks and enables rules while changes stay in a commitable settings value until Commit or
 * Cancel. Rules mirrors the settings rule list as CustomRuleItem wrappers. Each edit first updates
 * Rules and then applies the same change to the settings through _settings.Configure. Add and edit
 * open a separate rule page through KesViewNavigator, which calls back CustomRuleAddedHandler or
 * CustomRuleChangedHandler with the result. OnNavigatedTo must run before Commit or Execute,
 * because going back uses the navigation service it stores.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.Services.Resources;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Utility;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
    public sealed class CustomRulesSettingsViewModel : BaseViewModel, INavigationAware, IUserCommandTarget, ICommitableViewModel
    {
        public CustomRulesSettingsViewModel(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings> settings, 
                                            KesViewNavigator viewNavigator,
                                            BackNavigationService backNavigationService)
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);
            // When the rule list is mandatory the page is locked: IsUnlocked is false, and the
            // add, edit and delete commands all stay disabled.
            IsUnlocked = !_settings.Value.CustomRules.Rules.Mandatory;
            // Each configuration change raises CanExecuteChanged so the Commit answer of
            // CanExecute, which depends on HasUncommitedChanges, is queried again.
            _settings.Configured += () => CanExecuteChanged?.Invoke(this, System.EventArgs.Empty);
            // Each settings rule is wrapped in a new item, and the item's OriginalRule is what the
            // handlers below compare against the settings list.
            Rules = new ItemsCollection<CustomRuleItem>(_settings.Value.CustomRules.Rules.Value.Select(r => new CustomRuleItem(r)));
            Rules.ItemPropertyChanged += OnItemPropertyChanged;

            _settings.ValueChanged += (_, __) => { // Настройки могут измениться пока мы находимся на странице (если применили профиль, напр.). Необходимо обновить локальные поля
                IsUnlocked = !_settings.Value.CustomRules.Rules.Mandatory;
                // Building a new collection means the ItemPropertyChanged subscription must be
                // made again on it, or check and enable changes would go unnoticed.
                Rules = new ItemsCollection<CustomRuleItem>(_settings.Value.CustomRules.Rules.Value.Select(r => new CustomRuleItem(r)));
                Rules.ItemPropertyChanged += OnItemPropertyChanged;
                RaisePropertyChanged(nameof(IsUnlocked));
                RaisePropertyChanged(nameof(Rules));
                RaisePropertyChanged(nameof(IsCheckedAllRules));
                RaiseCanExecuteChanged();
            };
            _addRuleCommand = new DelegateCommand(AddRuleHandler, () => IsUnlocked);
            // Editing needs a selected rule and exactly one checked rule; with two rules checked,
            // for example, the command is disabled even when a rule is selected.
            _editRuleCommand = new DelegateCommand(EditRuleHandler, () => SelectedRule is not null && Rules.Count(r => r.IsChecked) == 1 && IsUnlocked);
            // Deleting acts on the checked rules, not on the selection.
            _deleteRulesCommand = new DelegateCommand(DeleteRulesHandler, () => Rules.Any(r => r.IsChecked) && IsUnlocked);
        }

        #region INavigationAware members
        /// <summary>
        /// Stores the region navigation service that Commit and Execute later pass to
        /// BackNavigationService.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _navigationService = navigationContext.NavigationService;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }
        #endregion

        #region ICommitableViewModel members
        public void Commit()
        {
            _settings.Commit();
            _backNavigationService.GoBack(_navigationService);
        }
        #endregion

        #region IUserCommandTarget members
        /// <summary>
        /// Commit is offered only while the settings value has uncommitted changes, Cancel always,
        /// and any other command never.
        /// </summary>
        public bool CanExecute(UserCommands command) => command switch
        {
            UserCommands.Commit => HasUncommitedChanges,
            UserCommands.Cancel => true,
            _ => false
        };

        public void Execute(UserCommands command)
        {
            // Both branches return to the previous page; Commit keeps the changes made in
            // _settings while Cancel discards them first.
            if (command == UserCommands.Commit)
            {
                _settings.Commit();
                _backNavigationService.GoBack(_navigationService);
            }
            else if (command == UserCommands.Cancel)
            {
                _settings.Discard();
                _backNavigationService.GoBack(_navigationService);
            }
        }

        public UserCommands SupportedCommands => UserCommands.Cancel | UserCommands.Commit;

        #endregion

        public event System.EventHandler? CanExecuteChanged;

        public ICommand AddRuleCommand => _addRuleCommand;
        public ICommand EditRuleCommand => _editRuleCommand;
        public ICommand DeleteRulesCommand => _deleteRulesCommand;

        public ItemsCollection<CustomRuleItem> Rules { get; private set; }

        public bool? IsCheckedAllRules
        {
            get
            {
                var anyChecked = Rules.Any(i => i.IsChecked);
                // With no rules the result is false, with all checked true, with some checked
                // null, and with none checked false. For 3 rules with 2 checked, anyChecked is
                // true but All is false, so the result is null.
                return Rules.Count == 0 ? false : Rules.All(i => i.IsChecked) ? true : anyChecked ? null : false;
            }
            set
            {
                // A null from a three-state check box is treated as false and unchecks every rule.
                var boolValue = value ?? false;
                Rules.ForEach(r => r.IsChecked = boolValue);
                RaisePropertyChanged(nameof(IsCheckedAllRules));
            }
        }

        public CustomRuleItem? SelectedRule
        {
            get => _selectedRule;

            set
            {
                SetProperty(ref _selectedRule, value);
                // The edit command depends on the selection, so all command states are refreshed.
                RaiseCanExecuteChanged();
            }
        }

        public bool IsUnlocked { get; private set; }

        public bool HasUncommitedChanges => _settings.HasChanges;

        public bool SaveInProgress => false;

        private void AddRuleHandler()
        {
            // The page gets an empty CustomRule and the names of all current rules.
            _viewNavigator.ShowCustomRuleSettingPage(this, new CustomRule(), Rules.Select(r => r.Name), CustomRuleAddedHandler);
        }

        private void EditRuleHandler()
        {
            // Remembered so CustomRuleChangedHandler knows which item the returned rule replaces.
            _editedRule = SelectedRule!;

            // The page works on a deep copy, so the item's OriginalRule is not changed by it. The
            // names passed leave out the edited rule's own name, compared case-insensitively.
            _viewNavigator.ShowCustomRuleSettingPage(this,
                                                     (CustomRule)EkaStructHelper.DeepCopy(_editedRule.OriginalRule),
                                                     Rules.Select(r => r.Name).Where(n => !n.Equals(_editedRule.Name, System.StringComparison.OrdinalIgnoreCase)), 
                                                     CustomRuleChangedHandler);
        }

        private void DeleteRulesHandler()
        {
            // Materialized with ToList because Rules is modified while rulesToDelete is walked
            // below.
            var rulesToDelete = Rules.Where(r => r.IsChecked).ToList();

            // Важно: не отбрасывать эту проекцию в список - даже если выборки будут идентичны, требуется именно копия
            var rulesToRemove = rulesToDelete.Select(i => (CustomRule)EkaStructHelper.DeepCopy(i.OriginalRule)).ToHashSet(_ruleEqualityComparer);
            rulesToDelete.ForEach(i => Rules.Remove(i));

            // Every settings rule equal to a deleted item's rule is removed, including several
            // that compare equal.
            _settings.Configure(s => s.CustomRules.Rules.Value.RemoveAll(r => rulesToRemove.Contains(r)));
            RaisePropertyChanged(nameof(IsCheckedAllRules));
        }

        private void OnItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<CustomRuleItem> e)
        {
            Guard.ArgumentIsNotNull(sender);
            Guard.ArgumentIsNotNull(e);
            switch (e.PropertyName)
            {
                case nameof(CustomRuleItem.IsChecked):
                    RaisePropertyChanged(nameof(IsCheckedAllRules));
                    RaiseCanExecuteChanged();
                    break;

                case nameof(CustomRuleItem.IsEnabled):
                    // Writes the item's enabled flag to the first settings rule equal to its
                    // original rule; if none matches, nothing is changed.
                    _settings.Configure(s =>
                    {
                        var foundItem = s.CustomRules.Rules.Value.FirstOrDefault(r => r.Equals(e.Item.OriginalRule));
                        if (foundItem is not null)
                        {
                            foundItem.Enable = e.Item.IsEnabled;
                        }
                    });
                    break;
            }
        }

        private void RaiseCanExecuteChanged()
        {
            _addRuleCommand.RaiseCanExecuteChanged();
            _editRuleCommand.RaiseCanExecuteChanged();
            _deleteRulesCommand.RaiseCanExecuteChanged();
        }

        private void CustomRuleChangedHandler(CustomRule changedRule)
        {
            // Captured before _editedRule may be reassigned, because the settings update below
            // must remove the rule as it was before the edit.
            var originalRule = _editedRule.OriginalRule;

            var index = Rules.IndexOf(_editedRule);
            // The item may be missing if the settings changed while the edit page was open and
            // Rules was rebuilt, so the replacement item is looked up by its original rule. If
            // that also fails, index stays -1 and the new item is appended at the end.
            if (index < 0)
            {
                _editedRule = Rules.FirstOrDefault(r => r.OriginalRule.Equals(originalRule)) ?? _editedRule;
                index = Rules.IndexOf(_editedRule);
            }
            Rules.Remove(_editedRule);
            // Clearing the selection also refreshes the commands through the SelectedRule setter.
            SelectedRule = null;

            var newItem = new CustomRuleItem(changedRule);
            if (index < 0)
            {
                Rules.Add(newItem);
            }
            else
            {
                // Inserting at the old index keeps the rule's place in the view.
                Rules.Insert(index, newItem);
            }

            _settings.Configure(s =>
            {
                // In the settings list the old rule is removed and the new one appended, so its
                // place there can differ from its place in Rules.
                s.CustomRules.Rules.Value.Remove(originalRule);
                s.CustomRules.Rules.Value.Add(newItem.OriginalRule);
            });
            RaisePropertyChanged(nameof(IsCheckedAllRules));
        }

        private void CustomRuleAddedHandler(CustomRule addedRule)
        {
            // The item wraps the rule returned by the page, and the settings list receives the
            // item's OriginalRule.
            var newItem = new CustomRuleItem(addedRule);
            Rules.Add(newItem);
            _settings.Configure(s =>
            {
                s.CustomRules.Rules.Value.Add(newItem.OriginalRule);
            });
            RaisePropertyChanged(nameof(IsCheckedAllRules));
        }

        /// <summary>
        /// Equality defers to CustomRule.Equals, with a null left side never equal. The hash is the
        /// RuleName hash, or 0 for a null name, so rules that are Equal must share a RuleName for
        /// set lookups to find them.
        /// </summary>
        private readonly IEqualityComparer<CustomRule> _ruleEqualityComparer = EqualityComparerFactory<CustomRule>.Make((x, y) => x?.Equals(y) == true,
                                                                                                                        x => x.RuleName?.GetHashCode() ?? 0);

        /// <summary>
        /// Null until OnNavigatedTo runs.
        /// </summary>
        private IRegionNavigationService _navigationService = null!;

        private CustomRuleItem? _selectedRule;
        
        /// <summary>
        /// Set by EditRuleHandler and read by CustomRuleChangedHandler.
        /// </summary>
        private CustomRuleItem _editedRule = null!;

        private readonly DelegateCommand _addRuleCommand, _editRuleCommand, _deleteRulesCommand;

        private readonly KesViewNavigator _viewNavigator;
        private readonly BackNavigationService _backNavigationService;
        private readonly ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings> _settings;
    }
}
