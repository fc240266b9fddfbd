/*
 * Presents one saved backup draft in a list, with its owner, size, storage, schedule and wizard
 * step. The run command reopens the backup wizard at the page the draft was saved on. The delete
 * command shows a confirmation and then raises DraftDeletionConfirmed. Activate and Deactivate
 * must be called in pairs: they attach the protection-level handler and run a polling timer that
 * refreshes LastEditTime. Two instances are equal when they wrap the same draft object.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models.Schedule;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Models.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;
namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

[UiEventStatistics]
public sealed class DraftTaskViewModel : BaseViewModel,
                                         IActivationAware
{
    private readonly PollingTimer _updateLastEditedTimer;
    private readonly IBackupViewNavigator _backupViewNavigator;
    private readonly BackupTaskWizardDataFactory _backupTaskWizardDataFactory;
    private readonly IIdentityProvider _identityProvider;
    private readonly IProtectionLevelProvider _protectionLevelProvider;
    /// <summary>
    /// The view listens to this request to show the delete-draft dialog.
    /// </summary>
    public ConfirmationRequest<DeleteDraftConfirmation> ConfirmRemoveDraftRequest { get; } = new();

    /// <summary>
    /// The empty default handler lets DeleteDraft invoke the event without a null check, even when
    /// nothing has subscribed.
    /// </summary>
    public event EventHandler<DeleteDraftEventArgs> DraftDeletionConfirmed = delegate { };

    public DraftTaskViewModel( BackupDraftTask draftTask,
                               IBackupViewNavigator backupViewNavigator,
                               BackupTaskWizardDataFactory backupTaskWizardDataFactory,
                               IIdentityProvider identityProvider,
                               IProtectionLevelProvider protectionLevelProvider,
                               Func<string, TaskOwnerViewModel> taskOwnerViewModelFactory,
                               Func<BackupDraftTask, DraftStepViewModel> draftStepViewModelFactory,
                               ITimesProvider timesProvider ) : base( "Backup" )
    {
        DraftTask = Guard.EnsureArgumentIsNotNull( draftTask );
        _backupViewNavigator = Guard.EnsureArgumentIsNotNull( backupViewNavigator );
        _backupTaskWizardDataFactory = Guard.EnsureArgumentIsNotNull( backupTaskWizardDataFactory );
        _identityProvider = Guard.EnsureArgumentIsNotNull( identityProvider );
        _protectionLevelProvider = Guard.EnsureArgumentIsNotNull( protectionLevelProvider );
        TaskOwner = Guard.EnsureArgumentIsNotNull( taskOwnerViewModelFactory )( DraftTask.TaskOwnerSid );
        DraftStepViewModel = Guard.EnsureArgumentIsNotNull( draftStepViewModelFactory )( DraftTask );
        // CanRunDraft is assigned after this line. The lambda reads it only when CanExecute is
        // queried, so the order is harmless.
        RunDraftCommand = new DelegateCommand( RunDraft, () => _protectionLevelProvider.IsFullFunctionality && CanRunDraft );
        // Deleting needs a non-blank draft name, which is the same name the confirmation's guard
        // requires.
        DeleteDraftCommand = new DelegateCommand( DeleteDraft, () => !string.IsNullOrWhiteSpace( Name ) );
        // Computed once: the current user must own the draft, compared case-insensitively, and the
        // draft must have settings. Later identity changes are not reflected here.
        CanRunDraft = _identityProvider.CurrentUserSid.Equals( DraftTask.TaskOwnerSid, StringComparison.OrdinalIgnoreCase )
                      && DraftTask.Settings is not null;
        // The refresh period comes from the times provider under the BackupDraftTaskUpdatePeriod
        // id. The timer starts only in Activate.
        _updateLastEditedTimer = new PollingTimer( UpdateLastEditTime, Guard.EnsureArgumentIsNotNull( timesProvider ).GetTimeSpan( TimeId.BackupDraftTaskUpdatePeriod ) );
    }

    public string Name => DraftTask.TaskName;

    public TaskOwnerViewModel TaskOwner { get; }

    /// <summary>
    /// Unlike CanRunDraft, this is evaluated on every read.
    /// </summary>
    public bool IsTaskOwner => DraftTask.TaskOwnerSid.Equals( _identityProvider.CurrentUserSid, StringComparison.OrdinalIgnoreCase );

    public ulong FilesSize => DraftTask.FilesSize;

    public string StorageName => DraftTask.StorageName;

    public bool IsStorageNameEmpty => string.IsNullOrEmpty( StorageName );

    public DateTime LastEditTime => DraftTask.LastEditTime;

    public BackupScheduleMode ScheduleMode => DraftTask.ScheduleMode;

    public DraftStepViewModel DraftStepViewModel { get; }

    public ICommand DeleteDraftCommand { get; }

    public DelegateCommand RunDraftCommand { get; }

    public BackupDraftTask DraftTask { get; }

    public bool CanRunDraft { get; }

    /// <summary>
    /// Subscribing here and removing the handler in Deactivate keeps the provider's event from
    /// holding this instance alive after it leaves the view.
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
    /// The hash matches Equals, which compares drafts by reference, so equal view models always
    /// share a hash code.
    /// </summary>
    public override int GetHashCode()
    {
        return DraftTask.GetHashCode();
    }

    public override bool Equals( object obj )
    {
        return obj is DraftTaskViewModel draft && ReferenceEquals( draft.DraftTask, DraftTask );
    }

    private void RunDraft()
    {
        TraceInformation( "Run draft command was called" );
        var taskWizardData = _backupTaskWizardDataFactory.FromDraft( DraftTask );
        var currentStep = DraftStepViewModel.CurrentStep;
        // Steps 1 to 4 map to files, storage, schedule and settings pages; a saved step of 3, for
        // example, reopens the schedule settings page. Any other value, including 0 from a failed
        // parse, throws.
        switch( currentStep )
        {
        case 1:
            _backupViewNavigator.ShowSelectFiles( taskWizardData );
            break;
        case 2:
            _backupViewNavigator.ShowSelectStorage( taskWizardData );
            break;
        case 3:
            _backupViewNavigator.ShowScheduleSettings( taskWizardData );
            break;
        case 4:
            _backupViewNavigator.ShowTaskSettings( taskWizardData );
            break;
        default:
            throw new UnexpectedValueException( currentStep );
        }
    }

    private void DeleteDraft()
    {
        TraceInformation( "Delete draft command was called" );
        var confirmation = new DeleteDraftConfirmation( DraftTask.TaskName );
        // The callback passed to Raise raises DraftDeletionConfirmed with this draft. This class
        // never removes the draft itself.
        ConfirmRemoveDraftRequest.Raise( confirmation, () => DraftDeletionConfirmed( this, new DeleteDraftEventArgs( DraftTask ) ) );
    }

    private void TraceInformation( string message )
    {
        // Each message is prefixed with the draft's string form so log lines can be told apart per
        // draft.
        Tracer.TraceInformation( $"{DraftTask}: {message}" );
    }

    /// <summary>
    /// A protection-level change can switch IsFullFunctionality, so RunDraftCommand must re-query
    /// its CanExecute.
    /// </summary>
    private void OnProtectionLevelChanged( object sender, EventArgs e ) => RunDraftCommand.RaiseCanExecuteChanged();

    /// <summary>
    /// The timer only raises a change notification, posted to the UI thread, and the view then
    /// re-reads LastEditTime from the draft.
    /// </summary>
    private void UpdateLastEditTime()
    {
        Executers.InUiAsync( () =>
        {
            Tracer.TraceInformation( $"Update draft last edit time by timer. LastEditTime = {LastEditTime}" );
            RaisePropertyChanged( nameof( LastEditTime ) );
        } );
    }
}
