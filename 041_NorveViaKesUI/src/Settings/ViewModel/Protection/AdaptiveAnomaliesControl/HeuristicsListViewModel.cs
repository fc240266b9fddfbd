/*
 * Backs a settings page that shows heuristics as a checkable tree of groups, lets the user edit
 * one checked heuristic, and imports or exports heuristic exclusions through files. On navigation
 * to the page it subscribes to the shared HeuristicsCollectionViewModel and builds the tree from
 * it. Every later collection change rebuilds the tree, and leaving the page unsubscribes. Check
 * changes in the tree come back through GroupCheckedStateChanged and refresh
 * IsCheckedAllHeuristics and command availability. Edits and imports are applied through the
 * collection's Configure by heuristic Id, and file dialogs and confirmations are raised as
 * interaction requests for the view to answer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.AdaptiveAnomaliesControl;
using NorveVia.Kes.UI.AdaptiveAnomaliesControl.Extensions;
using NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.Interactivity;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Utility;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using Prism.Regions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl
{
	using NavigationContext = Prism.Regions.NavigationContext;
	using NavigationResult = NorveVia.Kes.UI.Services.Navigation.NavigationResult;
	public sealed class HeuristicsListViewModel : BaseViewModel, INavigationAware, IUserCommandTarget
	{
		/// <summary>
		/// Only Back is advertised. CanExecute reports true for any command, and Execute ignores
		/// everything except Back.
		/// </summary>
		public UserCommands SupportedCommands { get; } = UserCommands.Back;

		/// <summary>
		/// Raised only at the end of OnNavigatedTo, so a command target re-reads its state once per
		/// visit.
		/// </summary>
		public event EventHandler CanExecuteChanged;

		public bool CanExecute(UserCommands command)
			=> true;

		public void Execute(UserCommands command)
		{
			if (command == UserCommands.Back)
			{
				GoBack();
			}
		}

		public ICommand CommitCommand { get; }

		public ICommand EditHeuristicCommand => _editHeuristicCommand;

		public ICommand ImportExclusionsCommand { get; }

		public ICommand ExportExclusionsCommand => _exportExclusionsCommand;

		public ICommand ConfirmRulesUpdateCommand => _confirmRulesUpdateCommand;

		public BrowseFileOrFolderRequest OpenFileRequestInteraction { get; } = new BrowseFileOrFolderRequest();

		public BrowseFileOrFolderRequest SaveFileRequestInteraction { get; } = new BrowseFileOrFolderRequest();

		public ConfirmationRequest ExclusionsImportWarning { get; } = new ConfirmationRequest();

		public ConfirmationRequest ExclusionsExportWarning { get; } = new ConfirmationRequest();

		public ErrorNotificationRequest<AdaptiveAnomaliesControlErrorType> ErrorNotification { get; } =
			new ErrorNotificationRequest<AdaptiveAnomaliesControlErrorType>();

		/// <summary>
		/// Three-state: true when every group is checked, false when every group is unchecked or
		/// there is no tree or no group, and null when mixed. For example, groups [true, false]
		/// give null. The setter writes the value to every group and needs the tree that
		/// OnNavigatedTo builds.
		/// </summary>
		public bool? IsCheckedAllHeuristics
		{
			get
			{
				if (_heuristicsTree != null && _heuristicsTree.Groups.Count > 0)
				{
					if (_heuristicsTree.Groups.All(g => g.IsCheched == true))
						return true;
					else if (_heuristicsTree.Groups.All(g => g.IsCheched == false))
						return false;
					else
						return null;
				}
				else
					return false;
			}

			set => _heuristicsTree.Groups.ForEach(g => g.IsCheched = value);
		}

		public bool NeedSync => _heuristics.NeedSync;

		public bool IsLoading => _heuristics.IsLoading;

		public bool IsReadonly => _heuristics.IsReadonly;

		public ITreeModel HeuristicInfoTree => _heuristicsTree;

		/// <summary>
		/// A change re-queries edit availability, although CanEditHeuristic decides from checked
		/// heuristics, not from this value.
		/// </summary>
		public object SelectedItem
		{
			get
			{
				return _selectedItem;
			}
			set
			{
				if (_selectedItem != value)
				{
					_selectedItem = value;
					_editHeuristicCommand.RaiseCanExecuteChanged();
					RaisePropertyChanged(nameof(SelectedItem));
				}
			}
		}

		/// <summary>
		/// Each dependency is guarded against null. Export is enabled only while not loading and
		/// when CanExportExclusions allows it, rules confirmation only while NeedSync, and Commit
		/// performs the same back navigation as the Back user command.
		/// </summary>
		public HeuristicsListViewModel(HeuristicsCollectionViewModel heuristics, IAdaptiveAnomaliesControlViewLauncher viewLauncher,
			ISettingsImporter settingsImporter, ISettingsExporter settingsExporter,
			BackNavigationService backNavigationService)
			: base("AdaptiveAnomaliesControl")
		{
			_heuristics = heuristics.EnsureArgumentIsNotNull(null, nameof(heuristics));
			_viewLauncher = viewLauncher.EnsureArgumentIsNotNull(null, nameof(viewLauncher));
			_settingsImporter = settingsImporter.EnsureArgumentIsNotNull(null, nameof(settingsImporter));
			_settingsExporter = settingsExporter.EnsureArgumentIsNotNull(null, nameof(settingsExporter));
			_backNavigationService = backNavigationService.EnsureArgumentIsNotNull(null, nameof(backNavigationService));

			CommitCommand = new DelegateCommand(GoBack);
			_editHeuristicCommand = new DelegateCommand(EditHeuristic, CanEditHeuristic);
			ImportExclusionsCommand = new DelegateCommand(ImportExclusions);
			_exportExclusionsCommand = new DelegateCommand(ExportExclusions, () => !IsLoading && CanExportExclusions());
			_confirmRulesUpdateCommand = new DelegateCommand(SyncHeuristics, () => _heuristics.NeedSync);
		}

		/// <summary>
		/// The navigation service is kept for GoBack. The collection handlers are attached before
		/// the tree is built so that later changes trigger a rebuild, then every binding and the
		/// user-command state are refreshed.
		/// </summary>
		void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
		{
			_navigationService = navigationContext.NavigationService;

			_heuristics.CollectionChanged += OnHeuristicsCollectionChanged;
			_heuristics.PropertyChanged   += OnHeuristicsPropertyChanged;

			UpdateHeuristicTree(_heuristics);
			RaiseAllPropertiesChanged();
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}

		bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

		/// <summary>
		/// Only the collection handlers are removed; the current tree stays in place but no longer
		/// follows collection changes.
		/// </summary>
		void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
		{
			_heuristics.CollectionChanged -= OnHeuristicsCollectionChanged;
			_heuristics.PropertyChanged   -= OnHeuristicsPropertyChanged;
		}

		/// <summary>
		/// The old tree's event is detached before it is replaced, so an abandoned tree cannot keep
		/// raising into this model. Dependent commands and the tree binding are then refreshed.
		/// </summary>
		private void UpdateHeuristicTree(HeuristicsCollectionViewModel heuristics)
		{
			heuristics.ArgumentIsNotNull(null, nameof(heuristics));

			if (_heuristicsTree != null)
				_heuristicsTree.GroupCheckedStateChanged -= OnHeuristicsGroupCheckedStateChanged;

			_heuristicsTree = new AdaptiveAnomaliesTreeModel(heuristics);
			_heuristicsTree.GroupCheckedStateChanged += OnHeuristicsGroupCheckedStateChanged;

			_exportExclusionsCommand.RaiseCanExecuteChanged();
			_editHeuristicCommand.RaiseCanExecuteChanged();
			RaisePropertyChanged(nameof(HeuristicInfoTree));
		}

		private void OnHeuristicsGroupCheckedStateChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(nameof(IsCheckedAllHeuristics));
			_editHeuristicCommand.RaiseCanExecuteChanged();
			_exportExclusionsCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Forwards the three mirrored collection properties under the same names and re-evaluates
		/// the command that depends on each one. Other property names are ignored.
		/// </summary>
		private void OnHeuristicsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case nameof(IsLoading):
					RaisePropertyChanged(nameof(IsLoading));
					_exportExclusionsCommand.RaiseCanExecuteChanged();
					break;

				case nameof(NeedSync):
					RaisePropertyChanged(nameof(NeedSync));
					_confirmRulesUpdateCommand.RaiseCanExecuteChanged();
					break;

				case nameof(IsReadonly):
					RaisePropertyChanged(nameof(IsReadonly));
					_editHeuristicCommand.RaiseCanExecuteChanged();
					break;
			}
		}

		private void OnHeuristicsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			UpdateHeuristicTree(_heuristics);
			RaiseAllPropertiesChanged();
		}

		private void SyncHeuristics() => _heuristics.SyncHeuristics();

		/// <summary>
		/// Works from checked heuristics across all groups. Unless exactly one is checked, nothing
		/// opens.
		/// </summary>
		private void EditHeuristic()
		{
			var heuristicsToEdit = _heuristicsTree.Groups.SelectMany(g => g.Heuristics).Where(h => h.IsCheched).ToList();

			if (heuristicsToEdit.Count != 1)
				return;

			uint heuristicId = heuristicsToEdit[0].Id;
			// The collection entry with that Id is edited; if there is none, nothing opens.
			var heuristic = _heuristics.FirstOrDefault(h => h.Id == heuristicId);
			if (heuristic == null)
				return;

			// Wraps the collection entry together with a cloning function for the editor.
			var heuristicValue = new ConfigurableValue<HeuristicInfoViewModel>(heuristic, h => (HeuristicInfoViewModel)h.Clone());

			// While the editor is open, any collection change pushes the current entry with the
			// same Id into the edited value, or the original entry if that Id has disappeared.
			NotifyCollectionChangedEventHandler onMergedHeuristicsChanged =
				(_, __) => heuristicValue.UpdateValue(_heuristics.FirstOrDefault(h => h.Id == heuristicId) ?? heuristic);
			_heuristics.CollectionChanged += onMergedHeuristicsChanged;

			_viewLauncher
				.ShowAdaptiveAnomaliesHeuristicEditing(heuristicValue)
				.Continue(((r, o)
					=> {
						// The temporary handler is removed for every result. Changes are applied
						// only when the user confirmed and the value reports changes; the modifier
						// is applied through Configure, and the matching tree node is then
						// refreshed.
						_heuristics.CollectionChanged -= onMergedHeuristicsChanged;
						if (r == NavigationResult.Confirmed && heuristicValue.HasChanges)
						{
							Action<HeuristicInfoViewModel> configurator = heuristicValue.GetModificator();

							_heuristics.Configure(heuristicId, configurator);
							_heuristicsTree.RefreshHeusteric(heuristicValue.Value.GroupId, heuristicValue.Value.Id);
						}
					}));
		}

		private bool CanEditHeuristic()
		{
			// A missing tree counts as zero checked. Two checked heuristics give 2, which disables
			// editing just as zero does.
			bool haveSelectedHeuristic = (_heuristicsTree?.Groups
											.SelectMany(g => g.Heuristics)
											.Count(h => h.IsCheched) ?? 0) == 1;
			return haveSelectedHeuristic && !IsReadonly;
		}

		/// <summary>
		/// Runs in two steps: pick a file, then confirm the warning. A null path from a cancelled
		/// dialog ends it with nothing imported.
		/// </summary>
		private void ImportExclusions()
		{
			OpenFileRequestInteraction.Raise(
				resultPath =>
				{
					if (resultPath != null)
					{
						ExclusionsImportWarning.Raise(
							() =>
							{
								ImportHeuristicExclusions(resultPath);
							});
					}
				});
		}

		private void ImportHeuristicExclusions(string filePath)
		{
			// Builds a skeleton of the current groups and heuristics with Action, Id and Mode but
			// no exclusions. It is passed by ref so the importer can fill it or replace it.
			IList<HeuristicGroup> heuristicGroups = _heuristicsTree.Groups.Select(x =>
			{
				var heuristicGroup = new HeuristicGroup { Id = x.GroupId };
				heuristicGroup.Heuristics.AddRange(x.Heuristics.Select(z => new Heuristic()
				{
					Action = z.Action,
					Id = z.Id,
					Mode = z.Mode,
				}));
				return heuristicGroup;
			}).ToList();

			ResultCode result = _settingsImporter.ImportAACExclusions(filePath, ref heuristicGroups);

			// Counts from the returned list before the result is checked. For example, two
			// heuristics with 3 and 2 exclusions log 5 exclusions for 2 heuristics.
			Tracer.TraceInformation($"Readed '{heuristicGroups.Aggregate(0, (s, exc) => s + exc.Heuristics.Sum(x => x.Exclusions.Count))}' exclusions for '{heuristicGroups.Sum(z => z.Heuristics.Count)}' heuristics from the file '{filePath}'.");

			// Any code other than sOk aborts before anything is added, including the
			// partial-success code.
			if (result != ResultCode.sOk)
			{
				Tracer.TraceError($"Error occurred while reading exclusions from the file {filePath}. Error: {result}");
				ErrorNotification.Raise(ConvertToErrorType(result));
				return;
			}

			var allExclusions = heuristicGroups
				.SelectMany(g => g.Heuristics
					.Select(h => new HeuristicExclusions
					{
						HeuristicId = h.Id,
						Exclusions = h.Exclusions
					}));

			AddExclusions(allExclusions);
		}

		/// <summary>
		/// Unlisted result codes all map to ImportedFileCorrupted.
		/// </summary>
		private AdaptiveAnomaliesControlErrorType ConvertToErrorType(ResultCode resultCode)
		{
			return resultCode switch
			{
				ResultCode.eImportPartiallySucceded => AdaptiveAnomaliesControlErrorType.ImportedExclusionsInvalidData,
				ResultCode.eInvalidArgument => AdaptiveAnomaliesControlErrorType.ImportedExclusionsNotMatchedHeuristics,
				ResultCode.KLPRCI_TASK_FILE_IS_EMPTY => AdaptiveAnomaliesControlErrorType.ImportedFileIsEmpty,
				_ => AdaptiveAnomaliesControlErrorType.ImportedFileCorrupted,
			};
		}

		private void AddExclusions(IEnumerable<HeuristicExclusions> allExclusions)
		{
			// Matching uses Equals together with CalculateHashCode. Except returns distinct items
			// that are not already present, so existing {A} plus imported {A, B, B} adds only B,
			// and re-importing the same file adds nothing.
			var exclusionEqualityComparer =
				EqualityComparerFactory<HeuristicExclusion>.Make((x, y) => x.Equals(y),
					x => AdaptiveAnomaliesSettingsExtensions.CalculateHashCode(x));
			foreach (var exclusion in allExclusions)
			{
				_heuristics.Configure(exclusion.HeuristicId, heuristic =>
					heuristic.Exclusions
						.AddRange(exclusion.Exclusions
							.Except(heuristic.Exclusions, exclusionEqualityComparer)));
			}
		}

		private bool CanExportExclusions()
		{
			// With any heuristic checked, export needs a checked heuristic that has exclusions;
			// otherwise any heuristic with exclusions is enough. One checked heuristic without
			// exclusions, next to an unchecked one with exclusions, gives false.
			return HasCheckedHeuristics()
				? HasAnyHeuristic(h => h.IsCheched && h.Exclusions.Any())
				: HasAnyHeuristic(h => h.Exclusions.Any());
		}

		private bool HasCheckedHeuristics() => HasAnyHeuristic(h => h.IsCheched);

		/// <summary>
		/// With no tree, every such check gives false.
		/// </summary>
		private bool HasAnyHeuristic(Func<HeuristicInfoViewModel, bool> predicate) =>
			_heuristicsTree != null && _heuristicsTree.Groups.Any(g => g.Heuristics.Any(predicate));

		private void ExportExclusions()
		{
			// Export of everything, chosen when nothing is checked, asks for confirmation first; a
			// checked subset goes straight to the save dialog.
			bool exportAll = !HasCheckedHeuristics();
			if (exportAll)
			{
				ExclusionsExportWarning.Raise(
					() =>
					{
						ExportHeuristicExclusions(exportAll: true);
					});
			}
			else
			{
				ExportHeuristicExclusions(exportAll: false);
			}
		}

		private void ExportHeuristicExclusions(bool exportAll)
		{
			SaveFileRequestInteraction.Raise(
				resultPath =>
				{
					if (resultPath != null)
						ExportHeuristicExclusions(resultPath, exportAll);
				});
		}

		private void ExportHeuristicExclusions(string filePath, bool exportAll)
		{
			// Every group is written, including groups where no heuristic is selected, which then
			// have an empty list. Exclusions are copied into new Heuristic objects.
			var heuristicsGroup = _heuristicsTree.Groups.Select(x =>
			{
				var heuristicGroup = new HeuristicGroup { Id = x.GroupId };
				heuristicGroup.Heuristics.AddRange(x.Heuristics.Where(h => exportAll || h.IsCheched).Select(z =>
				{
					var exclusionsList = z.Exclusions.ToList();
					var heuristic = new Heuristic()
					{
						Action = z.Action,
						Id = z.Id,
						Mode = z.Mode,
					};
					heuristic.Exclusions.AddRange(exclusionsList);
					return heuristic;
				}));
				return heuristicGroup;
			}).ToList();
			_settingsExporter.ExportAACExclusions(filePath, heuristicsGroup);

			Tracer.TraceInformation($"Exclusions exported to the file '{filePath}'.");
		}

		/// <summary>
		/// Uses the service captured in OnNavigatedTo.
		/// </summary>
		private void GoBack() => _backNavigationService.GoBack(_navigationService);

		/// <summary>
		/// Assigned only in OnNavigatedTo.
		/// </summary>
		private IRegionNavigationService _navigationService;

		private readonly HeuristicsCollectionViewModel _heuristics;
		private readonly IAdaptiveAnomaliesControlViewLauncher _viewLauncher;
		private readonly ISettingsImporter _settingsImporter;
		private readonly ISettingsExporter _settingsExporter;
		private readonly BackNavigationService _backNavigationService;
		private HeuristicsListViewModel.AdaptiveAnomaliesTreeModel _heuristicsTree;
		private object _selectedItem;

		private readonly DelegateCommand _editHeuristicCommand;
		private readonly DelegateCommand _confirmRulesUpdateCommand;
		private readonly DelegateCommand _exportExclusionsCommand;

		/// <summary>
		/// Groups heuristics by GroupId and names each group after its first member. The groups
		/// serve as the tree's roots.
		/// </summary>
		private sealed class AdaptiveAnomaliesTreeModel : ITreeModel, INotifyPropertyChanged
		{
			internal AdaptiveAnomaliesTreeModel(ICollection<HeuristicInfoViewModel> heuristics)
			{
				heuristics.ArgumentIsNotNull(null, nameof(heuristics));

				Groups = heuristics
					.GroupBy(h => h.GroupId)
					.Select(g =>
					{
						var group = new HeuristicGroupViewModel(g.Key, g.First().GroupName, g);
						// Each group's property changes are observed so that check changes reach
						// the outer view model through GroupCheckedStateChanged.
						group.PropertyChanged += OnHeuristicGroupPropertyChanged;
						return group;
					})
					.ToList();
			}

			public ICollection<HeuristicGroupViewModel> Groups { get; }

			public System.Collections.IEnumerable Roots => Groups;

			public event PropertyChangedEventHandler PropertyChanged;

			public event EventHandler GroupCheckedStateChanged;

			/// <summary>
			/// Any parent that is not a group, such as a heuristic, gets no children, so heuristics
			/// are always leaves.
			/// </summary>
			public System.Collections.IEnumerable GetChildren(object parent)
			{
				parent.ArgumentIsNotNull(null, nameof(parent));
				var group = parent as HeuristicGroupViewModel;
				return group?.Heuristics ?? Enumerable.Empty<HeuristicInfoViewModel>();
			}

			/// <summary>
			/// Returns false when the group or the heuristic is not found in the current tree.
			/// </summary>
			public bool RefreshHeusteric(uint groupId, uint id)
			{
				var heuristicInfoViewModel = Groups.FirstOrDefault(g => g.GroupId == groupId)?.Heuristics
					.FirstOrDefault(h => h.Id == id);
				if (heuristicInfoViewModel != null)
				{
					heuristicInfoViewModel.Refresh();
					return true;
				}
				return false;
			}

			private void OnHeuristicGroupPropertyChanged(object sender, PropertyChangedEventArgs e)
			{
				// An empty or null property name means all properties changed, so it is also
				// treated as a possible check change. The group is passed on as the sender.
				if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(HeuristicGroupViewModel.IsCheched))
					GroupCheckedStateChanged?.Invoke(sender, EventArgs.Empty);
			}
		}
	}
}
