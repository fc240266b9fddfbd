using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
using NorveVia.Kis.UI.Backup.Services.Wizard;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using Prism.Regions;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

/// <summary>
/// Base of the backup wizard's step view models. The step reads its wizard data from the region
/// parameters (BackupViewLauncher passes it as "WizardData"), takes its place in the wizard from
/// BackupWizardNavigationService, and offers next, save and save-and-run. Leaving the wizard in any
/// other way asks first: to keep a new task as a draft, or to save the changes of an existing one.
/// </summary>
public abstract class BaseBackupWizardViewModel : BaseViewModel, IActivationAware, IConfirmNavigationRequest
{
    private const string WizardDataParameter = "WizardData";

    // The settings as they were when the wizard was opened on this data, shared by all its steps, so
    // an edit made on an earlier step is still seen when leaving from a later one.
    private static readonly ConditionalWeakTable<BackupTaskWizardData, object> InitialStates = new();

    private readonly IWizardEventProvider _wizardEventProvider;
    private readonly TaskSettingsApplier _taskSettingsApplier;
    private readonly BackupDraftFactory _backupDraftFactory;
    private readonly BackNavigationService _backNavigationService;
    private readonly DelegateCommand _moveToNextPageCommand;
    private readonly DelegateCommand _saveCommand;
    private readonly DelegateCommand _saveAndRunCommand;

    protected BaseBackupWizardViewModel(
        IWizardEventProvider wizardEventProvider,
        IBackupViewNavigator backupNavigator,
        RegionContextParametersRetriever parametersRetriever,
        TaskSettingsApplier taskSettingsApplier,
        BackupTaskRepository backupTaskRepository,
        BackupDraftFactory backupDraftFactory,
        BackupWizardNavigationService wizardNavigationService,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
        BackNavigationService backNavigationService)
        : base("Backup")
    {
        _wizardEventProvider = Guard.EnsureArgumentIsNotNull(wizardEventProvider);
        BackupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator);
        _taskSettingsApplier = Guard.EnsureArgumentIsNotNull(taskSettingsApplier);
        BackupTaskRepository = Guard.EnsureArgumentIsNotNull(backupTaskRepository);
        _backupDraftFactory = Guard.EnsureArgumentIsNotNull(backupDraftFactory);
        _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);
        // The steps' click statistics are sent for their [UiEventStatistics] commands, with the
        // data their IUiEventModifierForCommandClick adds; a step sends its own other events through
        // these two, the base sends nothing of its own.
        UiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
        UiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);

        WizardData = Guard.EnsureArgumentIsNotNull(parametersRetriever).ExtractParameter<BackupTaskWizardData>(WizardDataParameter);
        Navigation = Guard.EnsureArgumentIsNotNull(wizardNavigationService).InitStep(GetType(), WizardData);
        InitialStates.GetValue(WizardData, data => data.Save());

        _moveToNextPageCommand = new DelegateCommand(MoveToNextPage, CanProceed);
        _saveCommand = new DelegateCommand(() => Save(false), CanSave);
        _saveAndRunCommand = new DelegateCommand(() => Save(true), CanSave);
    }

    public BackupTaskWizardData WizardData { get; }

    public NavigationWizardStep Navigation { get; }

    public ICommand MoveToNextPageCommand => _moveToNextPageCommand;

    public ICommand SaveCommand => _saveCommand;

    public ICommand SaveAndRunCommand => _saveAndRunCommand;

    public InteractionRequest<AskNeedSaveChangesInteractionObject> AskNeedSaveChangesRequest { get; } = new();

    public InteractionRequest<AskNeedSaveAsDraftInteractionObject> AskNeedSaveAsDraftRequest { get; } = new();

    public InteractionRequest<ShowCreateTaskErrorInteractionObject> ShowCreateTaskErrorRequest { get; } = new();

    protected IBackupViewNavigator BackupNavigator { get; }

    protected BackupTaskRepository BackupTaskRepository { get; }

    protected KisUiEventFactory UiEventFactory { get; }

    protected IUiEventSender UiEventSender { get; }

    /// <summary>
    /// Whether the step's input lets the wizard go on (next and the save commands).
    /// </summary>
    public abstract bool CanProceed();

    public virtual void Activate()
    {
        // The window's back button goes to the previous step while there is one.
        _backNavigationService.BackHandler += OnBack;
        RaiseCanExecuteChangedFooterButtons();
    }

    public virtual void Deactivate()
    {
        _backNavigationService.BackHandler -= OnBack;
    }

    protected void RaiseCanExecuteChangedFooterButtons()
    {
        _moveToNextPageCommand.RaiseCanExecuteChanged();
        _saveCommand.RaiseCanExecuteChanged();
        _saveAndRunCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Runs before the wizard data is applied to the task.
    /// </summary>
    protected virtual void DoActionsBeforeApplying()
    {
    }

    /// <summary>
    /// Leaves the wizard for the backup page once the task was saved.
    /// </summary>
    protected virtual void ExitFromWizardAfterSaving()
    {
        Navigation.SetIsPermittedWayOut();
        BackupNavigator.ShowBackup();
    }

    /// <summary>
    /// Decides whether a navigation away from the step may go on. Moves between the wizard's steps
    /// and the way out after a save go on; otherwise a new task may be kept as a draft, and changes
    /// to an existing task may be saved (and run), discarded or the navigation cancelled. Pages
    /// opened from a step (files by category or folder) ask through their own requests.
    /// </summary>
    protected void ConfirmNavigationRequest(
        Action<bool> continuationCallback,
        InteractionRequest<AskNeedSaveChangesInteractionObject> showAskNeedSaveChangesInteractionRequest,
        InteractionRequest<AskNeedSaveAsDraftInteractionObject> showAskNeedSaveAsDraftInteractionRequest,
        object viewModel)
    {
        Guard.ArgumentIsNotNull(continuationCallback);

        // Both one-shot flags are read, so neither is left set for a later navigation.
        var isInsideNavigation = Navigation.GetIsInsideWizardNavigationAndReset();
        var isPermittedWayOut = Navigation.GetIsPermittedWayOutAndReset();
        if (isInsideNavigation || isPermittedWayOut)
        {
            continuationCallback(true);
            return;
        }

        Tracer.TraceInformation($"Leaving the backup wizard from {viewModel?.GetType().Name}");

        if (WizardData.IsCreateTaskMode)
        {
            Guard.EnsureArgumentIsNotNull(showAskNeedSaveAsDraftInteractionRequest).Raise(new AskNeedSaveAsDraftInteractionObject(
                () =>
                {
                    SaveDraft();
                    continuationCallback(true);
                },
                () => continuationCallback(true),
                () => continuationCallback(false),
                WizardData.TaskMode == BackupTaskMode.Draft));
            return;
        }

        if (Equals(InitialStates.GetValue(WizardData, data => data.Save()), WizardData.Save()))
        {
            continuationCallback(true);
            return;
        }

        Guard.EnsureArgumentIsNotNull(showAskNeedSaveChangesInteractionRequest).Raise(new AskNeedSaveChangesInteractionObject(
            () => continuationCallback(TryApply(true)),
            () => continuationCallback(TryApply(false)),
            () => continuationCallback(true),
            () => continuationCallback(false)));
    }

    bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => false;

    void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
    {
    }

    void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
    {
    }

    void IConfirmNavigationRequest.ConfirmNavigationRequest(NavigationContext navigationContext, Action<bool> continuationCallback) =>
        ConfirmNavigationRequest(continuationCallback, AskNeedSaveChangesRequest, AskNeedSaveAsDraftRequest, this);

    /// <summary>
    /// Save is offered on every step of an existing task, and on the last step of a new one.
    /// </summary>
    private bool CanSave() => CanProceed() && (!WizardData.IsCreateTaskMode || !Navigation.HasNextStep);

    private void MoveToNextPage()
    {
        if (!CanProceed())
        {
            return;
        }

        _wizardEventProvider.MoveToNextPage(MoveToNextPageResult.Ok);
        Navigation.MoveToNextPage();
    }

    private void Save(bool runTask)
    {
        if (TryApply(runTask))
        {
            ExitFromWizardAfterSaving();
        }
    }

    /// <summary>
    /// Applies the wizard data to the task (creating the storage if needed). A failure is shown
    /// with retry, a way back to the storage step, and close.
    /// </summary>
    private bool TryApply(bool runTask)
    {
        DoActionsBeforeApplying();
        WizardData.ShouldRunTaskAfterWizardCompletion = runTask;

        var error = _taskSettingsApplier.Apply(WizardData, CancellationToken.None);
        if (error != BackupError.Ok)
        {
            Tracer.TraceError($"Backup task settings were not applied: {error}");
            ShowCreateTaskErrorRequest.Raise(new ShowCreateTaskErrorInteractionObject(
                error,
                () => Save(runTask),
                () =>
                {
                    Navigation.SetIsInsideNavigation();
                    BackupNavigator.ShowSelectStorage(WizardData);
                },
                null));
            return false;
        }

        InitialStates.AddOrUpdate(WizardData, WizardData.Save());
        return true;
    }

    /// <summary>
    /// A storage deleted after it was chosen sends the wizard back to the storage step (the task
    /// settings step checks it when it opens; a reading of the name, no file gives more).
    /// </summary>
    protected void CheckStorageExistence()
    {
        if (WizardData.Storage?.State != NorveVia.Kis.UI.Backup.Models.Storages.State.Deleted)
        {
            return;
        }

        Tracer.TraceInformation("The chosen storage was deleted: back to the storage step");
        Navigation.SetIsInsideNavigation();
        BackupNavigator.ShowSelectStorage(WizardData);
    }

    private void SaveDraft()
    {
        var error = BackupTaskRepository.SaveDraft(_backupDraftFactory.FromWizardData(WizardData, Navigation.CurrentStep));
        if (error != BackupError.Ok)
        {
            Tracer.TraceError($"Backup draft was not saved: {error}");
        }
    }

    private void OnBack(object sender, CancelEventArgs e)
    {
        if (Navigation.HasPrevStep)
        {
            e.Cancel = true;
            Navigation.MoveToPrevPage();
        }
    }
}
