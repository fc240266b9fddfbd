/*
 * View model for one backup draft in a list. It exposes the draft's fields, its owner and its
 * saved step. The run command reopens the wizard at the step the draft was saved on. The delete
 * command asks for confirmation and then raises DraftDeletionConfirmed. Activate subscribes to
 * protection-level changes and starts a UI timer that re-announces LastEditTime; Deactivate
 * reverses both steps. Equality is based on the underlying draft, so two view models for the same
 * draft compare equal.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models.Schedule;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

[UiEventStatistics]
public sealed class DraftTaskViewModel : BaseViewModel, IActivationAware
{
    private readonly ITimer _updateLastEditedTimer;
    private readonly IBackupViewNavigator _backupNavigator;
    private readonly BackupTaskWizardDataFactory _backupTaskWizardDataFactory;
    private readonly IIdentityProvider _identityProvider;
    private readonly IProtectionLevelProvider _protectionLevelProvider;

    public DraftTaskViewModel(
        BackupDraftTask draftTask,
        IBackupViewNavigator backupNavigator,
        BackupTaskWizardDataFactory backupTaskWizardDataFactory,
        IIdentityProvider identityProvider,
        IProtectionLevelProvider protectionLevelProvider,
        Func<string, TaskOwnerViewModel> taskOwnerViewModelFactory,
        Func<BackupDraftTask, DraftStepViewModel> draftStepViewModelFactory,
        ITimesProvider timesProvider)
        : base("Backup")
    {
        DraftTask = Guard.EnsureArgumentIsNotNull(draftTask);
        _backupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator);
        _backupTaskWizardDataFactory = Guard.EnsureArgumentIsNotNull(backupTaskWizardDataFactory);
        _identityProvider = Guard.EnsureArgumentIsNotNull(identityProvider);
        _protectionLevelProvider = Guard.EnsureArgumentIsNotNull(protectionLevelProvider);
        TaskOwner = Guard.EnsureArgumentIsNotNull(taskOwnerViewModelFactory).Invoke(DraftTask.TaskOwnerSid);
        DraftStepViewModel = Guard.EnsureArgumentIsNotNull(draftStepViewModelFactory).Invoke(DraftTask);
        // CanRunDraft is fixed at construction, so only protection-level changes, which re-raise
        // CanExecuteChanged, can toggle this command afterwards.
        RunDraftCommand = new DelegateCommand(RunDraft, () => _protectionLevelProvider.IsFullFunctionality && CanRunDraft);
        DeleteDraftCommand = new DelegateCommand(DeleteDraft);
        ConfirmRemoveDraftRequest = new ConfirmationRequest<DeleteDraftConfirmation>();
        // A draft can be run only by its owner (SIDs compared case-insensitively) and only when it
        // has saved settings.
        CanRunDraft = _identityProvider.CurrentUserSid.Equals(DraftTask.TaskOwnerSid, StringComparison.OrdinalIgnoreCase) && DraftTask.Settings != null;
        // The timer runs on the UI thread at the configured refresh interval but does not start
        // until Activate is called.
        _updateLastEditedTimer = TimerFactory.CreateOnUi(OnTick, Guard.EnsureArgumentIsNotNull(timesProvider).GetTimeSpan(TimeId.LastEditedBackupDraftRefreshingInterval));
    }

    public string Name => DraftTask.TaskName;

    public TaskOwnerViewModel TaskOwner { get; }

    /// <summary>
    /// Unlike CanRunDraft, this is recomputed on every read.
    /// </summary>
    public bool IsTaskOwner => DraftTask.TaskOwnerSid.Equals(_identityProvider.CurrentUserSid, StringComparison.OrdinalIgnoreCase);

    public ulong FilesSize => DraftTask.FilesSize;

    public string StorageName => DraftTask.StorageName;

    public bool IsStorageNameEmpty => string.IsNullOrEmpty(StorageName);

    public DateTime LastEditTime => DraftTask.LastEditTime;

    public BackupScheduleMode ScheduleMode => DraftTask.ScheduleMode;

    public DraftStepViewModel DraftStepViewModel { get; }

    public ICommand DeleteDraftCommand { get; }

    public DelegateCommand RunDraftCommand { get; }

    public ConfirmationRequest<DeleteDraftConfirmation> ConfirmRemoveDraftRequest { get; }

    public BackupDraftTask DraftTask { get; }

    public bool CanRunDraft { get; }

    /// <summary>
    /// Initialised with an empty delegate, so DeleteDraft can raise it without a null check.
    /// </summary>
    public event EventHandler<DeleteDraftEventArgs> DraftDeletionConfirmed = delegate { };

    /// <summary>
    /// Activate and Deactivate must be paired; Deactivate removes the handler so the provider's
    /// event no longer references this view model.
    /// </summary>
    void IActivationAware.Activate()
    {
        _protectionLevelProvider.ProtectionLevelChanged += OnProtectionLevelChanged;
        _updateLastEditedTimer.Start();
    }

    void IActivationAware.Deactivate()
    {
        _updateLastEditedTimer.Stop();
        _protectionLevelProvider.ProtectionLevelChanged -= OnProtectionLevelChanged;
    }

    /// <summary>
    /// Hash code and Equals both depend only on DraftTask, which keeps them consistent with each
    /// other.
    /// </summary>
    public override int GetHashCode() => DraftTask.GetHashCode();

    public override bool Equals(object obj)
    {
        var model = obj as DraftTaskViewModel;
        if (model == null)
        {
            return false;
        }

        return model.DraftTask == DraftTask;
    }

    private void RunDraft()
    {
        TraceInformation("Run draft command was called");

        // Wizard data is rebuilt from the draft on every run.
        var taskData = _backupTaskWizardDataFactory.FromDraft(DraftTask);

        var currentStep = DraftStepViewModel.CurrentStep;
        // Steps 1 to 4 map to the wizard pages in order; for example, a draft saved at step 3
        // opens the schedule settings. Any other value, including 0 from a failed parse, throws
        // UnexpectedValueException.
        switch (currentStep)
        {
            case 1:
                _backupNavigator.ShowSelectFiles(taskData);
                break;
            case 2:
                _backupNavigator.ShowSelectStorage(taskData);
                break;
            case 3:
                _backupNavigator.ShowScheduleSettings(taskData);
                break;
            case 4:
                _backupNavigator.ShowTaskSettings(taskData);
                break;
            default:
                throw new UnexpectedValueException(currentStep);
        }
    }

    private void DeleteDraft()
    {
        TraceInformation("Delete draft command was called");
        var confirmation = new DeleteDraftConfirmation(DraftTask.TaskName);
        // DraftDeletionConfirmed is raised only from the confirmation callback, so declining the
        // dialog raises nothing.
        ConfirmRemoveDraftRequest.Raise(confirmation, () => DraftDeletionConfirmed(this, new DeleteDraftEventArgs(DraftTask)));
    }

    private void OnTick()
    {
        Tracer.TraceInformation($"Update draft last edit time by timer. {nameof(LastEditTime)} = {LastEditTime}");
        // The value itself is unchanged; the notification makes bindings re-read LastEditTime on
        // each tick.
        RaisePropertyChanged(nameof(LastEditTime));
    }

    private void TraceInformation(string message)
    {
        Tracer.TraceInformation($"{DraftTask}: " + message);
    }

    private void OnProtectionLevelChanged(object sender, EventArgs e) => RunDraftCommand.RaiseCanExecuteChanged();
}
