/*
 * Lists one settings group per storage type, lets the user pick one, and connects or adds a
 * storage through the action that each subclass supplies. AddStorageAsync reads the type, path,
 * name and access settings on the UI thread. It then runs DoStorageAction on a background task and
 * handles the result back on the UI thread. While that work runs, InProgress disables adding and
 * allows cancelling only for online storage types. In that case CancelAuthorizationOnCloseCommand
 * can stop the online authorization. Activate and Deactivate are passed on to every group's
 * settings that take part in activation.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Common;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public abstract class BaseConnectExistingStorageViewModel : BaseViewModel, IActivationAware
{
    private bool _inProgress;
    private bool _shouldCloseWindow;
    private readonly KisUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;
    private StorageSettingGroupViewModel _selectedStorageGroup;

    protected BaseConnectExistingStorageViewModel(StorageRepository storageRepository,
        IBackupViewNavigator backupNavigator,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
        StorageSettingsViewModelFactory storageSettingsViewModelFactory)
    {
        StorageRepository = storageRepository.EnsureArgumentIsNotNull(nameof(storageRepository));
        BackupNavigator = backupNavigator.EnsureArgumentIsNotNull(nameof(backupNavigator));
        _uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull(nameof(uiEventFactory));
        _uiEventSender = uiEventSender.EnsureArgumentIsNotNull(nameof(uiEventSender));
        // The factory is checked but not stored, because it is used only here to build one
        // settings view model per storage type.
        storageSettingsViewModelFactory.ArgumentIsNotNull(nameof(storageSettingsViewModelFactory));

        StorageGroups = new ObservableCollection<StorageSettingGroupViewModel>(
            StorageTypesFactory.GetAllStorageTypes(StorageRepository.DefaultOnlineStorageType)
                .Select(storageType => new StorageSettingGroupViewModel(storageSettingsViewModelFactory.GetViewModel(storageType))));

        // The first group starts selected, so SelectedStorageGroup is non-null from the start;
        // First throws if GetAllStorageTypes yields no types.
        _selectedStorageGroup = StorageGroups.First();

        AddStorageCommand = new RelayCommand(AddStorageAsync, () => CanAddStorage);
        // Closing only sets a flag for the view to observe; the command's can-execute state
        // follows CanCancel.
        CloseWindowCommand = new RelayCommand(() => ShouldCloseWindow = true, () => CanCancel);
        CancelAuthorizationOnCloseCommand = new RelayCommand(CancelOnlineAuthorization);
    }

    public ObservableCollection<StorageSettingGroupViewModel> StorageGroups { get; }

    public StorageSettingGroupViewModel SelectedStorageGroup
    {
        get => _selectedStorageGroup;
        set => SetProperty(ref _selectedStorageGroup, value);
    }

    public ICommand AddStorageCommand { get; }

    public ICommand? FindBackupsCommand { get; }

    public ICommand CancelAuthorizationOnCloseCommand { get; }

    public ICommand CloseWindowCommand { get; private set; }

    public bool ShouldCloseWindow
    {
        get => _shouldCloseWindow;
        set => SetProperty(ref _shouldCloseWindow, value);
    }

    public bool InProgress
    {
        get => _inProgress;
        // CanAddStorage and CanCancel both depend on InProgress, so they are re-raised whenever it
        // changes.
        private set => SetProperty(ref _inProgress, value,
            () =>
            {
                RaisePropertyChanged(nameof(CanAddStorage));
                RaisePropertyChanged(nameof(CanCancel));
            });
    }

    public bool CanAddStorage => !InProgress && SelectedStorageGroup.Settings.CanAddStorage;

    /// <summary>
    /// While busy, cancelling is allowed only for online types, since only their authorization can
    /// be stopped through StorageRepository.StopOnlineAuthorization.
    /// </summary>
    public bool CanCancel => !InProgress || SelectedStorageGroup.Settings.StorageType.IsOnlineStorage();

    public virtual void Activate() => StorageGroups.ForEach(group => (group.Settings as IActivationAware)?.Activate());

    public virtual void Deactivate() => StorageGroups.ForEach(group => (group.Settings as IActivationAware)?.Deactivate());

    private void AddStorageAsync()
    {
        // InProgress is set first so both commands report as disabled before any work starts.
        InProgress = true;

        // The settings are read here on the UI thread, so the background task works with the
        // values as they were at the click.
        var type = SelectedStorageGroup.Settings.StorageType;
        string path = SelectedStorageGroup.Settings.GetStorageFullPath();
        string name = StorageNameGenerator.GenerateStorageName(type, path);
        var accessSettings = SelectedStorageGroup.Settings.GetAccessSettings();

        Task.Factory.StartNew(() =>
        {
            // Unknown is the starting value, so if DoStorageAction throws, the finally block still
            // resets InProgress and shows the error dialog with Unknown.
            var error = Models.BackupError.Unknown;
            try
            {
                error = DoStorageAction(path, type, accessSettings);
            }
            finally
            {
                Executers.InUiSync(() =>
                {
                    InProgress = false;
                    switch (error)
                    {
                        case Models.BackupError.Ok:
                            SendStatistic();

                            // Subclasses can keep the window open after success by overriding
                            // NeedShouldCloseWindowAfterStorageAction.
                            ShouldCloseWindow = NeedShouldCloseWindowAfterStorageAction;
                            break;
                        // A cancelled operation ends silently, with no dialog and no statistic.
                        case Models.BackupError.OperationCancelled:
                            break;
                        default:
                            BackupNavigator.ShowStorageErrorDialog(name, StorageErrorDialogMode.Connect, error);
                            break;
                    }
                });
            }
        });
    }

    protected StorageRepository StorageRepository { get; }

    [ExcludeFromCodeCoverage] //thin view level wrapper
    protected IBackupViewNavigator BackupNavigator { get; }

    protected virtual bool NeedShouldCloseWindowAfterStorageAction => true;

    /// <summary>
    /// Runs on a background task, not on the UI thread; the returned code picks the outcome shown
    /// in AddStorageAsync.
    /// </summary>
    protected abstract Models.BackupError DoStorageAction(string path, StorageType type, StorageAccessSettings accessSettings);

    [ExcludeFromCodeCoverage] //thin view level wrapper
    private void SendStatistic()
    {
        var cmd = new CommandInfo(command: AddStorageCommand, commandName: nameof(AddStorageCommand), viewModel: this, commandSourceObject: null);
        var uiEvent = _uiEventFactory.CreateClickEvent(cmd);
        _uiEventSender.Send(uiEvent);
    }

    private void CancelOnlineAuthorization()
    {
        // The call is made only while an add is in progress for an online type; otherwise closing
        // does nothing here.
        if (InProgress && SelectedStorageGroup.Settings.StorageType.IsOnlineStorage())
            StorageRepository.StopOnlineAuthorization();
    }
}
