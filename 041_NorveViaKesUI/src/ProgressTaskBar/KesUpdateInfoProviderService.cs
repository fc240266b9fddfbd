/*
 * Reports updater state to the progress task bar: whether any updater task is running, its
 * completion, the latest successful update time and the severity of the bases state. It keeps a
 * snapshot of the updater service's task list, refreshed whenever a task is added or deleted, and
 * hooks each task's statistics and state events. Each change, from a task event, a settings change
 * or a bases change, raises both TaskStateChanged and ProgressStateChanged, and listeners re-read
 * the properties.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kes.UI.Updater.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Updater.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Tasks.Updater;


namespace NorveVia.Kes.UI.ProgressTaskBar;

public sealed class KesUpdateInfoProviderService : IUpdateInfoProviderService, IProgressInfoProvider
{
    public KesUpdateInfoProviderService(IProductFeaturesProvider productFeatures,
                                        BasesInfoProvider baseProvider,
                                        IUpdaterService updaterService,
                                        BasesStateToSeverityMapper basesStateToSeverityMapper,
                                        IPlatformSettingsManager settingsManager)
    {
        Guard.ArgumentIsNotNull(productFeatures);
        Guard.ArgumentIsNotNull(baseProvider);
        Guard.ArgumentIsNotNull(updaterService);
        Guard.ArgumentIsNotNull(basesStateToSeverityMapper);
        Guard.ArgumentIsNotNull(settingsManager);

        // Read once, so a blocked update feature hides the bases status for the lifetime of this
        // object.
        _unavailable = productFeatures.GetFeatureById(FeatureId.Update).IsBlocked;

        _baseProvider = baseProvider;
        _updaterService = updaterService;
        _basesStateToSeverityMapper = basesStateToSeverityMapper;
        _applicationSettingsController = settingsManager.ApplicationSettings;
        // Each settings change builds a fresh facade and raises both events.
        _applicationSettingsController.Changed += (s, e) => ReloadApplicationSettings();

        ReloadApplicationSettings();

        // Tasks that exist now are hooked here; later ones arrive through UpdaterTaskAdded.
        _updaterTasks = _updaterService.GetAllTasks();
        foreach (KesUpdaterTask updaterTask in _updaterTasks)
        {
            SubscribeUpdaterTaskEvents(updaterTask);
        }

        _updaterService.UpdaterTaskAdded += SubscribeUpdaterTaskEvents;
        _updaterService.UpdaterTaskDeleted += UnsubscribeUpdaterTaskEvents;

        // Bases changes are forwarded through Executers.InUiAsync, so these raises run on the UI
        // thread, while task events and settings changes raise on whatever thread fires them.
        baseProvider.Changed += (s, e) => Executers.InUiAsync(UpdateState);
    }

    /// <summary>
    /// Starting with an empty delegate means raising never meets null.
    /// </summary>
    public event EventHandler TaskStateChanged = EmptyDelegate.For<EventHandler>();
    public event EventHandler ProgressStateChanged = EmptyDelegate.For<EventHandler>();

    public ProductComponent ProductComponent => ProductComponent.Updater;

    /// <summary>
    /// The bases status shows only when updating isn't blocked, no updater task is running, a bases
    /// state exists and the settings ask for bases warnings.
    /// </summary>
    public bool ShouldShowBasesStatus => !_unavailable && !IsUpdaterRunning && _baseProvider.BasesState != BasesState.None && _applicationSettingsFacade.ShowBasesWarnings;

    public BasesState BasesState => _baseProvider.BasesState;

    public bool IsUpdaterRunning => _updaterTasks.Any(static t => t.UpdatingStage != UpdatingStage.Idle);

    public bool IsActive => IsUpdaterRunning;

    /// <summary>
    /// Picks the latest time across tasks. A task's null is skipped because the lifted &gt;
    /// comparison is false, and an empty list yields null: tasks with null, 10:00 and 09:00 give
    /// 10:00.
    /// </summary>
    public DateTime? LastSuccessfulUpdateDateTime => _updaterTasks.Aggregate((DateTime?)null,
                                                                             static (lastSuccessfulUpdateDateTime, task)
                                                                                 =>
                                                                             {
                                                                                 if (lastSuccessfulUpdateDateTime is null)
                                                                                 {
                                                                                     return task.LastSuccessfulUpdateDateTime;
                                                                                 }

                                                                                 return task.LastSuccessfulUpdateDateTime > lastSuccessfulUpdateDateTime
                                                                                            ? task.LastSuccessfulUpdateDateTime
                                                                                            : lastSuccessfulUpdateDateTime;
                                                                             });

    /// <summary>
    /// Only the first non-idle task in list order counts; other running tasks are ignored, and with
    /// none running the value is 0.
    /// </summary>
    public double CompletionPercent =>
        _updaterTasks.FirstOrDefault(static t => t.UpdatingStage != UpdatingStage.Idle)?.ProcessPercentCompleted
     ?? 0;

    /// <summary>
    /// A running update always shows as Info, whatever the bases state.
    /// </summary>
    public Severity Severity =>
        IsUpdaterRunning
            ? Severity.Info
            : _basesStateToSeverityMapper.ConvertBasesStateToSeverity(_baseProvider.BasesState);

    private void SubscribeUpdaterTaskEvents(KesUpdaterTask updaterTask)
    {
        updaterTask.StatisticsChanged += UpdateState;
        updaterTask.StateChanged += UpdateState;

        // Re-reads the whole list from the service, so the snapshot includes the added task.
        _updaterTasks = _updaterService.GetAllTasks();
    }

    private void UnsubscribeUpdaterTaskEvents(KesUpdaterTask updaterTask)
    {
        updaterTask.StatisticsChanged -= UpdateState;
        updaterTask.StateChanged -= UpdateState;

        _updaterTasks = _updaterService.GetAllTasks();
        // Deletion raises the events at once, since the running state and completion can change
        // with the task gone.
        UpdateState();
    }

    /// <summary>
    /// Adapts the task event signature to the parameterless raise.
    /// </summary>
    private void UpdateState(object sender, EventArgs __)
    {
        UpdateState();
    }

    private void UpdateState()
    {
        TaskStateChanged?.Invoke(this, EventArgs.Empty);
        ProgressStateChanged?.Invoke(this, EventArgs.Empty);
    }

    private void ReloadApplicationSettings()
    {
        _applicationSettingsFacade = new ApplicationSettingsFacade(_applicationSettingsController.GetSettings());
        UpdateState();
    }

    /// <summary>
    /// Replaced rather than changed on each settings change; ShouldShowBasesStatus reads the
    /// current instance.
    /// </summary>
    private ApplicationSettingsFacade _applicationSettingsFacade;

    private ReadOnlyCollection<KesUpdaterTask> _updaterTasks;

    private readonly bool _unavailable;

    private readonly BasesInfoProvider _baseProvider;

    private readonly IUpdaterService _updaterService;

    private readonly BasesStateToSeverityMapper _basesStateToSeverityMapper;

    private readonly ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> _applicationSettingsController;
}
