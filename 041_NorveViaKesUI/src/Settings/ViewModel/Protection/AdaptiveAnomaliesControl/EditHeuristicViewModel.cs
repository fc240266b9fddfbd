/*
 * Drives the page that edits one adaptive anomaly heuristic: its on/off mode, its action and its
 * list of exclusions. Every edit goes through the configurable heuristic wrapper. Its HasChanges
 * value gates Commit, and its Configured event refreshes the commit state for both the button
 * command and the user-command host. Exclusions open in a separate dialog through the view
 * launcher, and confirmed results are written to the heuristic model and mirrored into the
 * checkable list shown on the page. Wrapper event subscriptions live between OnNavigatedTo and
 * OnNavigatedFrom, and leaving by back navigation without a commit cancels the pending
 * confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.AdaptiveAnomaliesControl;
using NorveVia.Kes.UI.AdaptiveAnomaliesControl.Extensions;
using NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Utility;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;
using NavigationContext = Prism.Regions.NavigationContext;
using NavigationResult = NorveVia.Kes.UI.Services.Navigation.NavigationResult;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl
{
    public sealed class EditHeuristicViewModel : LockedPolicyBindableViewModel<HeuristicInfoViewModel>, INavigationAware,
                                                IUserCommandTarget
    {
        #region Properties

        /// <summary>
        /// Only Back and Commit are offered to the host; CanExecute answers false for any other
        /// command.
        /// </summary>
        public UserCommands SupportedCommands { get; } = UserCommands.Back | UserCommands.Commit;

        #region Heuristic bindings

        public uint GroupId => Heuristic.GroupId;

        public uint Id => Heuristic.Id;

        public string Name => Heuristic.Name;

        public string Description => Heuristic.Description;

        public HeuristicState State => Heuristic.State;

        public bool Enabled
        {
            // Reads true only when the mode is UlseeActiveAlways, so any other stored mode shows
            // as disabled; writing false always stores UlseeActiveNever.
            get => GetValue<HeuristicModeType>("Enabled")== HeuristicModeType.UlseeActiveAlways;
            set => SetValue("Enabled", value ? HeuristicModeType.UlseeActiveAlways : HeuristicModeType.UlseeActiveNever);
        }

        public HeuristicActionType HeuristicAction
        {
            get => GetValue<HeuristicActionType>("HeuristicAction");
            set => SetValue("HeuristicAction", value);
        }

        public CheckableItemsCollection<HeuristicExclusionItemViewModel> Exclusions { get; private set; }

        public HeuristicExclusionItemViewModel SelectedExclusion
        {
            get => _selectedExclusion;
            // Both exclusion commands are refreshed here because the edit command's availability
            // depends on the selection.
            set 
            {
                _selectedExclusion = value;
                RaisePropertyChanged(nameof(SelectedExclusion));
                _editExclusionCommand.RaiseCanExecuteChanged();
                _deleteExclusionCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        public ICommand EditExclusionCommand => _editExclusionCommand;

        public ICommand AddExclusionCommand { get; }

        public ICommand DeleteExclusionCommand => _deleteExclusionCommand;

        #endregion

        public EditHeuristicViewModel(IConfigurableValue<HeuristicInfoViewModel> heuristic, 
                                      INavigationConfirmation confirmation,
                                      IAdaptiveAnomaliesControlViewLauncher viewLauncher,
                                      BackNavigationService backNavigationService)
            : base("AdaptiveAnomaliesControl")
        {
            _heuristic = heuristic.EnsureArgumentIsNotNull();
            _confirmation = confirmation.EnsureArgumentIsNotNull();
            _viewLauncher = viewLauncher.EnsureArgumentIsNotNull();
            _backNavigationService = backNavigationService.EnsureArgumentIsNotNull();

            _commitCommand = new DelegateCommand(Commit, CanCommit);
            CancelCommand = new DelegateCommand(Cancel);
            // Edit is available only while a row is selected, and it works on that selected row.
            _editExclusionCommand = new DelegateCommand(() => EditHeuristicExclusion(SelectedExclusion),
                                                        () => SelectedExclusion != null);
            // The checked items are copied with ToList before deletion, because DeleteExclusions
            // removes items from the same collection.
            _deleteExclusionCommand = new DelegateCommand(() => DeleteExclusions(Exclusions.CheckedItems.ToList()),
                                                          () => Exclusions.HasCheckedItems);
            AddExclusionCommand = new DelegateCommand(AddExclusion);

            // Enabled and HeuristicAction are tied to the model's Mode and Action members, so the
            // getters and setters above go through the base class and ChangeModel.
            Bind<HeuristicModeType>("Enabled", h => h.Mode);
            Bind<HeuristicActionType>("HeuristicAction", h => h.Action);

            // The list is built only here. OnHeuristicChanged raises property notifications but
            // does not rebuild it, so the exclusion methods below keep it in step with the model
            // by hand.
            Exclusions = new CheckableItemsCollection<HeuristicExclusionItemViewModel>(
                Heuristic.Exclusions.Select(e => new HeuristicExclusionItemViewModel(e)));
            // Checking or unchecking any row re-evaluates whether Delete can run.
            Exclusions.CheckedStateChanged += (_, __) => _deleteExclusionCommand.RaiseCanExecuteChanged();
        }

        #region IUserCommandTarget members

        public bool CanExecute(UserCommands command) => command switch
        {
            UserCommands.Commit => CanCommit(),
            UserCommands.Back => true,
            _ => false
        };

        /// <summary>
        /// Commands other than Back and Commit are ignored.
        /// </summary>
        public void Execute(UserCommands command)
        {
            if (command == UserCommands.Back) GoBack();
            else if (command == UserCommands.Commit) Commit();
        }

        /// <summary>
        /// Raised from OnNavigatedTo and OnHeuristicConfigured so the host re-queries CanExecute,
        /// for example when Commit becomes available after the first change.
        /// </summary>
        public event EventHandler? CanExecuteChanged;

        #endregion

        #region Exclusions managment

        private void AddExclusion()
        {
            // The dialog starts from an empty exclusion. On Confirmed, the returned object is
            // added to the model first and then to the list; any other result leaves both
            // untouched.
            _viewLauncher.ShowAdaptiveAnomaliesHeuristicExclusion(new HeuristicExclusion())
                         .Continue((r, o) =>
                         {
                             if (r == NavigationResult.Confirmed)
                             {
                                 var exclusion = (HeuristicExclusion)o;
                                 _heuristic.Configure(heuristic => heuristic.Exclusions.Add(exclusion));
                                 Exclusions.Add(new HeuristicExclusionItemViewModel(exclusion));
                             }
                         });
        }

        private void EditHeuristicExclusion(HeuristicExclusionItemViewModel exclusionViewModel)
        {
            Guard.ArgumentIsNotNull(exclusionViewModel);
            // Two clones are made: sourceExclusion stays as the unedited snapshot for comparison
            // and lookup, and the dialog edits the other, so a cancelled dialog leaves the stored
            // exclusion as it was.
            var sourceExclusion = exclusionViewModel.HeuristicExclusion.Clone();

            _viewLauncher.ShowAdaptiveAnomaliesHeuristicExclusion(exclusionViewModel.HeuristicExclusion.Clone())
                         .Continue((r, o) =>
                         {
                                           if (r == NavigationResult.Confirmed)
                                           {
                                               var exclusion = (HeuristicExclusion)o;
                                               // If the confirmed result equals the snapshot,
                                               // nothing is written, so an unchanged dialog does
                                               // not mark the heuristic as changed.
                                               if (!sourceExclusion.Equals(exclusion))
                                               {
                                                   _heuristic.Configure(heuristic =>
                                                   {
                                                       // The model entry is found by value equality with
                                                       // the snapshot; if none matches, the model is left
                                                       // as is, but the list is still updated below.
                                                       var i = heuristic.Exclusions.IndexOf(e => e.Equals(sourceExclusion));
                                                       if (i >= 0) heuristic.Exclusions[i] = exclusion;
                                                   });
                                                   UpdateExclusionInCollection(exclusionViewModel, exclusion);
                                               }
                                           }
                         });
        }

        private void UpdateExclusionInCollection(HeuristicExclusionItemViewModel exclusionViewModel,
                                                 HeuristicExclusion exclusion)
        {
            Guard.ArgumentIsNotNull(exclusionViewModel);
            Guard.ArgumentIsNotNull(exclusion);

            var newExclusionModel = new HeuristicExclusionItemViewModel(exclusion);
            // The row is found by reference. If it is no longer in the list, the new row is
            // appended instead of replacing one.
            var index = Exclusions.IndexOf(exclusionViewModel);
            if (index >= 0) Exclusions[index] = newExclusionModel;
            else Exclusions.Add(newExclusionModel);
        }

        private void DeleteExclusions(ICollection<HeuristicExclusionItemViewModel> exclusionModels)
        {
            Guard.ArgumentIsNotNull(exclusionModels);

            // Model entries are matched by value, using Equals and CalculateHashCode, because the
            // model holds its own exclusion objects rather than the ones behind the rows.
            IEqualityComparer<HeuristicExclusion> exclusionEqualityComparer = EqualityComparerFactory<HeuristicExclusion>
                .Make(
                    (x, y) => x.Equals(y),
                    x => AdaptiveAnomaliesSettingsExtensions.CalculateHashCode(x));
            var exclusions = exclusionModels.Select(em => em.HeuristicExclusion.Clone())
                                            .ToHashSet(exclusionEqualityComparer);

            // Every model entry equal to any selected exclusion is removed, so value-equal
            // duplicates in the model all go.
            _heuristic.Configure(heuristic => heuristic.Exclusions
                .RemoveAll(e => exclusions.Contains(e)));
            // The list is filtered by row identity with the default comparer, so only the rows
            // passed in are dropped.
            var exclusionsSet = exclusionModels.ToHashSet();
            Exclusions.RemoveAll(e => exclusionsSet.Contains(e));
        }

        #endregion

        #region Commit/cancel/common

        public ICommand CommitCommand => _commitCommand;

        public ICommand CancelCommand { get; }

        protected override HeuristicInfoViewModel Model => Heuristic;
        protected override void ChangeModel(Action<HeuristicInfoViewModel> change) => _heuristic.Configure(change);

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            // GoBack relies on the navigation service captured here, so Commit, Cancel and Back
            // are expected only after the page has been navigated to.
            _navigationService = navigationContext.NavigationService;
            _heuristic.ValueChanged += OnHeuristicChanged;
            _heuristic.Configured += OnHeuristicConfigured;
            RaiseAllPropertiesChanged();
            _commitCommand.RaiseCanExecuteChanged();
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
            _heuristic.ValueChanged -= OnHeuristicChanged;
            _heuristic.Configured -= OnHeuristicConfigured;
            // A back navigation without a commit discards the pending edit; leaving in any other
            // way does not call Cancel.
            if (!_isCommited && navigationContext.IsBackNavigation()) _confirmation.Cancel();
        }

        private void Commit()
        {
            _confirmation.Confirm(_heuristic);
            // The flag is set before GoBack so that OnNavigatedFrom, which cancels only while the
            // flag is false, does not undo the confirmed edit.
            _isCommited = true;
            GoBack();
        }

        /// <summary>
        /// Commit is enabled only while the wrapper reports changes not yet confirmed.
        /// </summary>
        private bool CanCommit() => _heuristic.HasChanges;

        private void Cancel() => GoBack();

        private void OnHeuristicConfigured() 
        {
            _commitCommand.RaiseCanExecuteChanged();
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A replaced heuristic value refreshes every bound property, since each one reads through
        /// Heuristic.
        /// </summary>
        private void OnHeuristicChanged(HeuristicInfoViewModel oldValue, HeuristicInfoViewModel newValue) => RaiseAllPropertiesChanged();

        #endregion

        private void GoBack() => _backNavigationService.GoBack(_navigationService!);

        /// <summary>
        /// Reads the wrapper's current Value on each access, so a replaced heuristic is seen
        /// without rebinding.
        /// </summary>
        private HeuristicInfoViewModel Heuristic => _heuristic.Value;

        private IRegionNavigationService? _navigationService;
        private HeuristicExclusionItemViewModel? _selectedExclusion;
        private bool _isCommited = false;
        private readonly DelegateCommand _commitCommand;
        private readonly DelegateCommand _editExclusionCommand;
        private readonly DelegateCommand _deleteExclusionCommand;
        private readonly IConfigurableValue<HeuristicInfoViewModel> _heuristic;
        private readonly INavigationConfirmation _confirmation;
        private readonly IAdaptiveAnomaliesControlViewLauncher _viewLauncher;
        private readonly BackNavigationService _backNavigationService;
    }
}
