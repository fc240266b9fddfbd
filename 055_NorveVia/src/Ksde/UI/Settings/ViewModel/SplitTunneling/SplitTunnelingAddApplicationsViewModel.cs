/*
 * Backs a dialog for picking applications to add to the split tunneling application settings. The
 * constructor reads the saved application entries first, then builds candidates from the running
 * applications whose paths are not already saved, and then fills Items. Items holds the
 * applications picked through the file dialog plus the running ones; background processes are
 * shown only when ShowAllProcesses is set. Each shown item's PropertyChanged recomputes
 * HasUncommitedChanges, which gates SaveChangesCommand. SaveChanges writes the saved entries plus
 * every enabled item back through the settings and then raises CloseWindowFlag.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.IO;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling
{
    public class SplitTunnelingAddApplicationsViewModel : BaseViewModel
    {
        /// <summary>
        /// Resource keys for the file dialog's filter and title, looked up in the "Settings"
        /// resource set by ChoosePath.
        /// </summary>
        private const string OpenFileDialogFilterLabel = "SplitTunneling_Settings_OpenFileDialog_Filter";
        private const string OpenFileDialogTitleLabel = "SplitTunneling_Settings_OpenFileDialog_Title";

        private bool _showAllProcesses;
        private bool _closeWindowFlag;
        private bool _hasUncommitedChanges;
        private ApplicationItemViewModel _selectedItem;

        /// <summary>
        /// Running applications not yet in the settings, created disabled; an entry is removed when
        /// the same path is picked through the file dialog.
        /// </summary>
        private readonly IList<ApplicationItemViewModel> _runningApplications;
        /// <summary>
        /// Entries already in the settings; they never appear in Items but are always written back
        /// first by SaveChanges, whatever their Enabled state.
        /// </summary>
        private readonly List<ApplicationItemViewModel> _alreadyAddedApplications;
        /// <summary>
        /// Applications picked through the file dialog in this session, created enabled; each new
        /// one is put at the top of Items.
        /// </summary>
        private readonly List<ApplicationItemViewModel> _manuallyAddedApplications;

        private readonly ICommitableConfigurableValue<VpnClientSettings> _settings;
        private readonly SplitTunnelingViewModelsFactory _splitTunnelingViewModelsFactory;
        private readonly IApplicationProvider _applicationProvider;
        private readonly ISelectFileService _openFileService;

        public SplitTunnelingAddApplicationsViewModel(ICommitableConfigurableValue<VpnClientSettings> settings, IApplicationProvider applicationProvider, SplitTunnelingViewModelsFactory splitTunnelingViewModelsFactory, ISelectFileService selectFileService)
            : base(TraceComponents.SplitTunneling)
        {
            Guard.ArgumentIsNotNull(settings, null, "settings");
            Guard.ArgumentIsNotNull(splitTunnelingViewModelsFactory, null, "splitTunnelingViewModelsFactory");
            Guard.ArgumentIsNotNull(selectFileService, null, "selectFileService");

            _settings = settings;
            _splitTunnelingViewModelsFactory = splitTunnelingViewModelsFactory;
            _applicationProvider = applicationProvider;
            _openFileService = selectFileService;
            SelectFilePathCommand = new DelegateCommand(ChoosePath);
            _manuallyAddedApplications = new List<ApplicationItemViewModel>();
            // The can-execute predicate reads HasUncommitedChanges, so saving is allowed only
            // while at least one shown item is enabled.
            SaveChangesCommand = new RelayCommand(SaveChanges, () => HasUncommitedChanges);
            _showAllProcesses = false;
            // This list must be filled before GetSourceApplicationSettings runs, because that
            // method filters running applications against it.
            _alreadyAddedApplications = _settings.Value.SplitTunnelingSettings.Value.GetApplicationSettings().Select(x =>
            {
                var viewModel = _splitTunnelingViewModelsFactory.CreateApplicationItemViewModel(x);
                viewModel.IsBackground = false;
                return viewModel;
            }).ToList();

            _runningApplications = GetSourceApplicationSettings();
            InitializeApplicationsList();
        }


        public ICommand SaveChangesCommand { get; }


        public ICommand SelectFilePathCommand { get; private set; }

        public ObservableCollection<ApplicationItemViewModel> Items { get; set; }

        public ApplicationItemViewModel SelectedItem
        {
            get { return _selectedItem; }
            set { SetProperty(ref _selectedItem, value, "SelectedItem"); }
        }

        /// <summary>
        /// PropertyChanged is raised only when the value actually changes.
        /// </summary>
        public bool HasUncommitedChanges
        {
            get { return _hasUncommitedChanges; }
            set
            {
                if (_hasUncommitedChanges != value)
                {
                    _hasUncommitedChanges = value;
                    RaisePropertyChanged("HasUncommitedChanges");
                }
            }
        }

        /// <summary>
        /// CloseWindow sets this to true; PropertyChanged is raised on every set, even when the
        /// value does not change.
        /// </summary>
        public bool CloseWindowFlag
        {
            get { return _closeWindowFlag; }
            set
            {
                _closeWindowFlag = value;
                RaisePropertyChanged("CloseWindowFlag");
            }
        }

        public bool ShowAllProcesses
        {
            get { return _showAllProcesses; }
            set
            {
                Tracer.TraceInformation($"{nameof(ShowAllProcesses)} changed to {value}");
                _showAllProcesses = value;
                // Items is rebuilt from the same view model instances, so Enabled states set
                // earlier survive toggling.
                InitializeApplicationsList();
                RaiseAllPropertiesChanged();
            }
        }

        private IList<ApplicationItemViewModel> GetSourceApplicationSettings()
        {
			IList<ApplicationInfo> runningApplications = new List<ApplicationInfo>();
			Guard.Assert(_applicationProvider.GetRunningApplications(ref runningApplications), "Fail to get active user applications", "_applicationProvider.GetRunningApplications(ref runningApplications)");
            Tracer.TraceDebug($"Running applications: {string.Join(System.Environment.NewLine, runningApplications.Select(x => $"{x.Path}, background={x.IsBackground}"))}");
            Tracer.TraceDebug($"Already added applications: {string.Join(System.Environment.NewLine, _alreadyAddedApplications.Select(x => $"{x.ExecutablePath}, background={x.IsBackground}"))}");
            // Paths are matched with string ==, an exact, case-sensitive comparison, so
            // "C:\A\b.exe" and "C:\a\b.exe" count as different applications.
            var items = runningApplications.Where(running => !_alreadyAddedApplications.Any(added => added.ExecutablePath == running.Path))
							.Select(x =>
							{
								// Each candidate starts disabled and takes its background flag and
								// name from the running application info.
								var viewModel = _splitTunnelingViewModelsFactory.CreateApplicationItemViewModel(new ApplicationSettings(){Enable = false, Path = x.Path});
								viewModel.IsBackground = x.IsBackground;
                                viewModel.Name = x.Name;
								return viewModel;
							}).ToList();
            Tracer.TraceDebug($"Found applications: {string.Join(System.Environment.NewLine, items.Select(x => $"{x.ExecutablePath}, background={x.IsBackground}"))}");
            return items;
        }

        private void InitializeApplicationsList()
        {
            // The same item instances are subscribed again below, so the old handlers must be
            // detached first to avoid running CheckUncommitedChanges twice per change.
            UnsubscribeFromItems();

            // Manually picked items come before running ones; manually picked items have
            // IsBackground false, so they are always shown.
            var filteredItems = _manuallyAddedApplications.Concat(_runningApplications)
                .Where(x => !x.IsBackground || ShowAllProcesses);

            foreach (var item in filteredItems)
            {
                item.PropertyChanged += CheckUncommitedChanges;
            }
            Items = new ObservableCollection<ApplicationItemViewModel>(filteredItems);
            RaisePropertyChanged("Items");
        }

        private void CheckUncommitedChanges(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change on a shown item recomputes the flag from all of Items: enabling
            // one item gives true, disabling the last enabled one gives false.
            HasUncommitedChanges = Items.Any(x => x.Enabled);
        }

        private void UnsubscribeFromItems()
        {
            // Items is still null on the first call, made from the constructor before any list
            // exists.
            if (Items != null && Items.Any())
            {
                foreach (var item in Items)
                {
                    item.PropertyChanged -= CheckUncommitedChanges;
                }
            }
        }

        private void ChoosePath()
        {
            var options = new SelectFileDialogArgs()
            {
                Title = LocalizedResourcesProvider.GetResourceString(OpenFileDialogTitleLabel, "Settings", false),
                Filter = LocalizedResourcesProvider.GetResourceString(OpenFileDialogFilterLabel, "Settings", false),
                CheckFileExists = true,
                Multiselect = false,
            };
            // Exactly one of the two callbacks is passed for a chosen file and for a cancelled
            // dialog.
            _openFileService.ShowDialog(options, OnApplicationSelected, ApplicationNotSelected);
        }

        private void AddNewApplication(string path)
        {
            // Ignores paths already in the saved list or picked earlier in this dialog. A path
            // that is among running applications replaces that entry, so it appears once.
            if (_alreadyAddedApplications.Any(x => x.ExecutablePath == path) ||
                _manuallyAddedApplications.Any(x => x.ExecutablePath == path))
            {
                Tracer.TraceInformation($"{path} already exists");
                return;
            }

            // A running entry with the same path is detached, then removed from both the source
            // list and Items, so the enabled manual entry replaces it.
            var runningItem = _runningApplications.FirstOrDefault(x => x.ExecutablePath == path);
            if (runningItem != null)
            {
                runningItem.PropertyChanged -= CheckUncommitedChanges;
                _runningApplications.Remove(runningItem);
                Items.Remove(runningItem);
            }

            var newItem = _splitTunnelingViewModelsFactory.CreateApplicationItemViewModel(new ApplicationSettings()
            {
                Enable = true,
                Path = path
            });

            newItem.IsBackground = false;
            _manuallyAddedApplications.Add(newItem);
            // Placed at the top and selected so the user sees the newly added application.
            Items.Insert(0, newItem);
            SelectedItem = newItem;
            newItem.PropertyChanged += CheckUncommitedChanges;
            // The new item is enabled, so this call sets HasUncommitedChanges to true; null
            // arguments suffice because the handler ignores them.
            CheckUncommitedChanges(null, null);
        }

        private void SaveChanges()
        {
            Tracer.TraceInformation("Save selected applications");
            _settings.Configure((VpnClientSettings settings) =>
            {
                // Saved entries come first, followed by the enabled items currently in Items.
                // Disabled items are dropped, and so are background items while ShowAllProcesses
                // is off. Example: two saved entries plus one enabled running item give three
                // settings.
                settings.SplitTunnelingSettings.Value.SetApplicationSettings((_alreadyAddedApplications.Concat(Items.Where((ApplicationItemViewModel x) => x.Enabled))).Select(x => x.ToSettings()).ToList());
            });
            CloseWindow();
        }

        private void CloseWindow()
        {
            Tracer.TraceInformation("Close search dialog");
            // Handlers are detached so the closed dialog's items no longer update this view model.
            UnsubscribeFromItems();
            CloseWindowFlag = true;
        }

        private void OnApplicationSelected(string fileName)
        {
            Tracer.TraceInformation($"New application was chosen: {fileName}");
            AddNewApplication(fileName);
        }

        private void ApplicationNotSelected()
        {
            Tracer.TraceInformation("No application was chosen");
        }
    }
}
