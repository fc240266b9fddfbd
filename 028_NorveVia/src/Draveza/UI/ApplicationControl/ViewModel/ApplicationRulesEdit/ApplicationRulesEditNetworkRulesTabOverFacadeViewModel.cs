/*
 * Shows the firewall rules of one application as a list of ApplicationFirewallRuleOverFacade
 * wrappers, and turns user actions into session calls. The move and delete commands only call the
 * session. The list itself changes when OnRulesChanged receives the session's change notifications
 * and queues each update on the UI through InUiAsync. Add and edit pass a rule to the injected
 * editRuleAction. A list of rule ids and names is kept beside Rules and given read-only to each
 * wrapper, and UpdateRules replaces both together.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public sealed class ApplicationRulesEditNetworkRulesTabOverFacadeViewModel : BaseViewModel
    {        
        private readonly ulong _applicationId;
        private readonly string _appName;
        private readonly IApplicationControlSession _applicationControlSession;
        private ApplicationFirewallRuleOverFacade _selectedItem;
        /// <summary>
        /// Rebuilt by UpdateRules and edited in place by the Add and Remove notifications; each
        /// wrapper gets a read-only view of the list that was current when the wrapper was made.
        /// </summary>
        private List<NamedFirewallRule> _existingRulesNames;

        public ApplicationRulesEditNetworkRulesTabOverFacadeViewModel(IApplicationControlSession applicationControlSession, Application application, Action<IApplicationControlSession, ApplicationFirewallRuleOverFacade> editRuleAction) 
        {
            Guard.ArgumentIsNotNull(applicationControlSession);
            Guard.ArgumentIsNotNull(application);
            Guard.ArgumentIsNotNull(editRuleAction);

            _applicationId = application.Id;
            _appName = application.Name;
            _applicationControlSession = applicationControlSession;

            UpdateRules();

            InitializeCommands(editRuleAction);
        }

        public bool IsRuleSelected => SelectedItem != null;

        public ObservableCollection<ApplicationFirewallRuleOverFacade> Rules { get; private set; }
        public ICommand EditRule { get; private set; }
        public ICommand AddRule { get; private set; }
        public ICommand MoveUpRule { get; private set; }
        public ICommand MoveDownRule { get; private set; }
        public ICommand DeleteRule { get; private set; }

        public ApplicationFirewallRuleOverFacade SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                RaisePropertyChanged(nameof(SelectedItem));
                // IsRuleSelected is derived from SelectedItem, so its change is raised here as
                // well.
                RaisePropertyChanged(nameof(IsRuleSelected));
            }
        }

        private void MoveUpSelectedItem()
        {
            Guard.ArgumentIsNotNull(SelectedItem);

            var index = Rules.IndexOf(SelectedItem);

            if (index <= 0)
            {
                return;
            }

            // Asks the session to put the selected rule before its upper neighbour; Rules is not
            // touched here and is reordered later by the Move notification. With [A, B, C] and B
            // selected, this sends MoveRule(B, A).
            _applicationControlSession.MoveRule(Rules[index].RuleId, Rules[index - 1].RuleId).CheckResult("MoveRule from " + nameof(MoveUpSelectedItem));
        }

        private void MoveDownSelectedItem()
        {
            Guard.ArgumentIsNotNull(SelectedItem);

            var index = Rules.IndexOf(SelectedItem);

            if (index >= Rules.Count - 1)
            {
                return;
            }
            
            // Moves the lower neighbour before the selected rule, which moves the selection down
            // one place: with [A, B, C] and B selected, MoveRule(C, B) gives [A, C, B].
            _applicationControlSession.MoveRule(Rules[index + 1].RuleId, Rules[index].RuleId).CheckResult("MoveRule from " + nameof(MoveDownSelectedItem));
        }

        private bool CanEditSelectedItem()
        {
            // Default rules can't be edited, deleted or moved. Deletion is gated by this check
            // alone, so inherited rules can be deleted, while editing and moving also exclude
            // them.
            return SelectedItem != null && !SelectedItem.IsDefaultRule;
        }

        private bool CanMoveUpSelectedItem()
        {
            return CanEditSelectedItem() && !SelectedItem.IsInherited() && Rules.IndexOf(SelectedItem) > (0);
        }

        private bool CanMoveDownSelectedItem()
        {
            // The count of default rules is taken off the end of the list: with 4 rules of which 1
            // is default, only indexes 0 and 1 may move down, so the rule at index 2 never passes
            // the default rule.
            return CanEditSelectedItem() && !SelectedItem.IsInherited() && Rules.IndexOf(SelectedItem) < Rules.Count - Rules.Count(rule => rule.IsDefaultRule) - 1;
        }

        private void InitializeCommands(Action<IApplicationControlSession, ApplicationFirewallRuleOverFacade> editRuleAction) 
        {
            MoveUpRule = new RelayCommand(MoveUpSelectedItem, CanMoveUpSelectedItem);
            MoveDownRule = new RelayCommand(MoveDownSelectedItem, CanMoveDownSelectedItem);
            DeleteRule = new RelayCommand(DeleteSelectedRule, CanEditSelectedItem);

            // The editor receives a ShallowCopy of the selection rather than the instance held in
            // Rules.
            EditRule = new RelayCommand(() => editRuleAction(_applicationControlSession, SelectedItem.ShallowCopy()), () => CanEditSelectedItem() && !SelectedItem.IsInherited());

            // The names list is read when the command runs, so it reflects every add and remove
            // received so far.
            AddRule = new DelegateCommand(() => editRuleAction(_applicationControlSession, ApplicationFirewallRuleOverFacade.CreateNewRule(_applicationId, _applicationControlSession, _existingRulesNames.AsReadOnly(), _appName)));
        }

        private void DeleteSelectedRule()
        {
            // Rules is updated later, by the Remove notification.
            _applicationControlSession.RemoveRule(SelectedItem.RuleId).CheckResult("RemoveRule from " + nameof(DeleteSelectedRule));
        }

        private void UpdateRules()
        {
            UpdateRules(null);
        }

        private void UpdateRules(ApplicationFirewallRuleOverFacade selectedRule)
        {
            var rulesDto = _applicationControlSession.GetRulesByApplicationId(_applicationId);

            // The names list is built first because each wrapper below receives a read-only view
            // of it.
            _existingRulesNames = rulesDto.Select(rule => new NamedFirewallRule {Id = rule.Id, Name = rule.Name}).ToList();
            var rules = rulesDto.Select(rule => new ApplicationFirewallRuleOverFacade(_applicationControlSession, rule, _existingRulesNames.AsReadOnly()));

            Rules = new ObservableCollection<ApplicationFirewallRuleOverFacade>(rules);

            // The old selection is not in the new collection, so the matching wrapper is looked up
            // again by RuleId; SingleOrDefault gives null when that rule no longer exists.
            SelectedItem = (selectedRule != null) ? GetActualRuleOnUpdateRules(selectedRule) : null;
            // Rules now refers to a new collection instance, so bindings are told to pick it up.
            RaisePropertyChanged(nameof(Rules));
        }


        private ApplicationFirewallRuleOverFacade GetActualRuleOnUpdateRules(ApplicationFirewallRuleOverFacade rule)
        {
            return Rules.SingleOrDefault(t => t.RuleId == rule.RuleId);
        }

        private int GetRuleListResourceIndex(uint ruleId)
        {
            return Rules.IndexOf(rule => rule.RuleId == ruleId);
        }

        internal void OnRulesChanged(IList<FirewallRuleChange> firewallRuleChange)
        {
            foreach (var change in firewallRuleChange)
            {
                switch (change.Type)
                {
                    case Change.Add:
                        {
                            var rule = change.Rule;

                            InUiAsync(() => {
                                // New rules go just above the first default rule, so default rules
                                // stay at the end.
                                var defaultRule = Rules.First(item => item.IsDefaultRule);

                                var oldIndex = GetRuleListResourceIndex(defaultRule.RuleId);

                                Rules.Insert(oldIndex, new ApplicationFirewallRuleOverFacade(_applicationControlSession, rule, _existingRulesNames.AsReadOnly()));

                                _existingRulesNames.Add(new NamedFirewallRule { Id = rule.Id, Name = rule.Name });
                            });
                        }
                        break;
                    case Change.Remove:
                        {
                            var ruleId = change.Rule.Id;

                            // The names list and Rules are both updated when the queued UI
                            // action runs.
                            InUiAsync(() => {
                                _existingRulesNames.RemoveAll(r => r.Id == ruleId);

                                Rules.RemoveAll(rule => rule.RuleId == ruleId);
                            });
                        }
                        break;
                    case Change.State:
                        // A full rebuild keeps the selection by passing the current SelectedItem.
                        InUiAsync(() => UpdateRules(SelectedItem));
                        break;
                    case Change.Reset:
                        // A reset reloads everything, so the rest of the change list is not
                        // processed.
                        InUiAsync(UpdateRules);
                        return;
                    case Change.Move:
                        // Indexes are taken when the queued UI action runs.
                        var movedId = change.Rule.Id;
                        var moveBefore = change.MoveBefore;

                        InUiAsync(() => {
                            var from = GetRuleListResourceIndex(movedId);
                            var to = GetRuleListResourceIndex(moveBefore);

                            // If either rule is not listed, this change is ignored.
                            if (from == -1 || to == -1)
                                return;

                            // ObservableCollection.Move takes the item out and reinserts it at the
                            // target index: with [A, B, C], moving C before A gives from 2, to 0,
                            // and the list becomes [C, A, B].
                            Rules.Move(from, to);
                        });

                        // Any changes that follow a move in the same list are not processed.
                        return;
                    default:
                        // Any other change type throws.
                        throw new UnexpectedValueException(change.Type);
                }
            }
        }

    }
}
