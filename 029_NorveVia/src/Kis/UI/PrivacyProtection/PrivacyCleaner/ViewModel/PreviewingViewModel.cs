/*
 * Backs the page that previews the privacy issues found by a check, where the user can clean now
 * or set up automatic removal on a schedule. The constructor takes the schedule fields from an
 * existing task only when one is configured and the feature is in NoPromo mode. Each schedule
 * setter hands SettingsChanged to SetProperty, and that method sets the flag that enables
 * SaveSettingsCommand. Credential edits feed the same flag between Activate and Deactivate. Both
 * save commands go through PrepareScheduleTaskCore, which checks the account, creates or removes
 * the schedule, and only then runs the navigation action it was given.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.Kis.UI.Migration.ViewModel.Factories;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models.Schedule;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services.Purchase;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Services.Schedule;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using Prism.Regions;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Input;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;

[UiEventStatistics]
public sealed class PreviewingViewModel : SecurityIssuesTreeModel
{
    private readonly FeaturePromoModeSelector                       _promoModeSelector;
    private readonly PurchaseScenarioHolder                         _purchaseScenarioHolder;
    private readonly AvzEventProvider                               _eventProvider;
    private readonly AvzTaskSettingsApplier                         _taskSettingsApplier;
    private readonly IPrivacyCleanerLauncher                        _privacyCleanerLauncher;
    private readonly PrivacyCleanerService                          _privacyCleanerService;
    /// <summary>
    /// Starts with an empty handler so it can be invoked without a null check.
    /// </summary>
    public event Action OnModelStateChanged                   = () => { };
    /// <summary>
    /// The weekday choices come from PragueTaskScheduleExtensions and feed the weekday picker,
    /// which is shown only in Weekly mode.
    /// </summary>
    public ObservableCollection<DayOfWeek> DaysOfWeek { get; } = new(PragueTaskScheduleExtensions.GetDaysOfWeek());

    /// <summary>
    /// These are the defaults when no task is configured or a promo is active: daily at 00:00
    /// (TimeSpan.Zero), Monday, rerun if skipped, and autoremove off.
    /// </summary>
    private AvzScheduleMode _taskScheduleMode = AvzScheduleMode.Daily;
    private DayOfWeek       _dayOfWeek        = DayOfWeek.Monday;
    private TimeSpan        _timeOfDay        = TimeSpan.Zero;
    private bool            _taskRerunIfSkipped = true;
    private bool            _isValidTimeOfDay   = true;
    private bool            _isAutoremoveEnable = false;
    /// <summary>
    /// These fixed keys select the promo banner, the try-tier action and the promo mode lookup for
    /// this feature.
    /// </summary>
    private readonly ExtendProtectionPromoType _extendProtectionPromoType = ExtendProtectionPromoType.PrivacyCleanerExtended;
    private readonly FeatureId                 _featureId                 = FeatureId.PrivacyCleaner;
    private readonly FeatureCardTileType       _featureCardType           = FeatureCardTileType.PrivacyCleaner;

    public PreviewingViewModel(PrivacyCleanerService                          privacyCleanerService,
                               IPrivacyCleanerLauncher                        privacyCleanerLauncher,
                               TaskRunAs                                      taskRunAs,
                               Func<TaskRunAs, AvzCredentialsViewModel>       credentialsViewModelFunc,
                               AvzTaskSettingsApplier                         taskSettingsApplier,
                               AvzEventProvider                               eventProvider,
                               ViewNavigator                                  viewLauncher,
                               FeaturePromoModeSelector                       promoModeSelector,
                               ExtendProtectionPromoViewModelFactory          extendProtectionPromoViewModelFactory,
                               TryTierActionViewModelFactory                  tryTierActionViewModelFactory,
                               PurchaseScenarioHolder                         scenarioHolder)
        : base(privacyCleanerService)
    {
        // These three dependencies are only null-checked and not stored. The factories are used
        // only here, and viewLauncher survives only through the SaveSettingsCommand lambda.
        Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
        Guard.ArgumentIsNotNull(extendProtectionPromoViewModelFactory, nameof(extendProtectionPromoViewModelFactory));
        Guard.ArgumentIsNotNull(tryTierActionViewModelFactory, nameof(tryTierActionViewModelFactory));

        _eventProvider = Guard.EnsureArgumentIsNotNull(eventProvider, nameof(eventProvider));
        _privacyCleanerLauncher = Guard.EnsureArgumentIsNotNull(privacyCleanerLauncher, nameof(privacyCleanerLauncher));
        _privacyCleanerService = Guard.EnsureArgumentIsNotNull(privacyCleanerService, nameof(privacyCleanerService));
        _taskSettingsApplier = Guard.EnsureArgumentIsNotNull(taskSettingsApplier, nameof(taskSettingsApplier));
        _promoModeSelector = Guard.EnsureArgumentIsNotNull(promoModeSelector, nameof(promoModeSelector));
        _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(scenarioHolder, nameof(scenarioHolder));

        TaskRunAs            = taskRunAs;
        // The credentials view model is built with the same TaskRunAs that this class exposes.
        CredentialsViewModel = Guard.EnsureArgumentIsNotNull(credentialsViewModelFunc, nameof(credentialsViewModelFunc)).Invoke(TaskRunAs);

        PromoBannerViewModel    = extendProtectionPromoViewModelFactory.CreateSingleItemPromoBanner(_extendProtectionPromoType);
        TryTierActionViewModel  = tryTierActionViewModelFactory.Create(_featureId, _extendProtectionPromoType);

        var traceBuilder = new StringBuilder();
        traceBuilder.AppendLine("PreviewingViewModel .ctor");
        // Both conditions must hold. For example, with a configured weekly task at 09:30 and
        // NoPromo mode, the page opens with autoremove on, Weekly, 09:30 and the task's weekday.
        // With any promo mode, the page keeps the defaults and autoremove stays off.
        if (_taskSettingsApplier.IsAvzTaskConfigured && CheckNoPromoMode)
        {
            _isAutoremoveEnable     = true;
            _taskScheduleMode       = _taskSettingsApplier.GetTaskScheduleMode;
            _timeOfDay              = _taskSettingsApplier.GetTaskScheduleTimeOfDay;
            _dayOfWeek              = _taskSettingsApplier.GetTaskScheduleDayOfWeek;
            _taskRerunIfSkipped     = _taskSettingsApplier.IsRunIfSkipped;
            traceBuilder.Append($"DayOfWeek={_dayOfWeek}, ");
            traceBuilder.Append($"TimeOfDay={_timeOfDay}, ");
            traceBuilder.Append($"ScheduleMode={_taskScheduleMode}, ");
            traceBuilder.Append($"RunIfSkipped={_taskRerunIfSkipped}, ");
        }
        Tracer.TraceInformation(traceBuilder.ToString());

        // Immediate cleaning needs at least one selected issue and NoPromo mode.
        CleanCommand = new ObservableCommand(() =>
        {
            Tracer.TraceInformation("CleanCommand was called");
            _privacyCleanerLauncher.ShowCleaningPrivacyCleaner();
        },
        () => IsIssueSelected && CheckNoPromoMode);


        // Enabled only while autoremove is on. The cleaning page opens only if
        // PrepareScheduleTaskCore accepts the account.
        SaveSettingsAndRunCommand = new ObservableCommand(() =>
        {
            Tracer.TraceInformation("SaveSettingsAndRunCommand was called");
            PrepareScheduleTaskCore(() => _privacyCleanerLauncher.ShowCleaningPrivacyCleaner());
        },
        () => IsIssueSelected && IsAutoremoveEnable);

        // Enabled once any setting has changed. After saving, the user returns to the privacy
        // protection page with an empty purchase scenario.
        SaveSettingsCommand = new ObservableCommand(() =>
        {
            Tracer.TraceInformation("SaveSettingsCommand was called");
            PrepareScheduleTaskCore(() => viewLauncher.ShowPrivacyProtection(EmptyPurchaseScenario.Instance));
        },
        () => IsIssueSelected && IsSettingsChanged);
    }
    public override void Activate()
    {
        Tracer.TraceInformation("Activate");
        base.Activate();
        // Changes to the login or password also count as setting changes, but only while the page
        // is active.
        CredentialsViewModel.OnLoginChanged += SettingsChanged;
        CredentialsViewModel.OnPasswordChanged += SettingsChanged;
    }
    public override void Deactivate()
    {
        Tracer.TraceInformation("Deactivate");
        base.Deactivate();
        // This mirrors Activate exactly, so a later Activate does not add the handlers a second
        // time.
        CredentialsViewModel.OnLoginChanged -= SettingsChanged;
        CredentialsViewModel.OnPasswordChanged -= SettingsChanged;
    }

    public override void OnNavigatedTo(NavigationContext context)
    {
        base.OnNavigatedTo(context);
        // The scenario is read from the navigation context, tagged with this page's name and
        // written back before the child view models see the context.
        _purchaseScenarioHolder
            .LoadScenario(context)
            .AddViewTag("PrivacyCleanerCheckResultsPage");
        _purchaseScenarioHolder.SaveScenario(context);
        PromoBannerViewModel.OnNavigatedTo(context);
        TryTierActionViewModel.OnNavigatedTo(context);
    }

    public override void OnNavigatedFrom(NavigationContext context)
    {
        base.OnNavigatedFrom(context);
        PromoBannerViewModel.OnNavigatedFrom(context);
        TryTierActionViewModel.OnNavigatedFrom(context);
        // The scenario is released only after both child view models have been told about the
        // navigation.
        _purchaseScenarioHolder.ReleaseScenario();
    }
    public ICommand SaveSettingsAndRunCommand { get; }
    public ICommand SaveSettingsCommand { get; }
    public ICommand CleanCommand { get; }

    public bool IsAutoremoveEnable
    {
        get => _isAutoremoveEnable;
        set
        {
            Tracer.TraceInformation($"IsAutoremoveEnable changing. Old value is {_isAutoremoveEnable}, new value is {value}");
            SetProperty(ref _isAutoremoveEnable, value, SettingsChanged);
            // Turning autoremove on calls ResetIssues on the service. Turning it off leaves the
            // issues untouched.
            if (_isAutoremoveEnable)
            {
                _privacyCleanerService.ResetIssues();
            }
        }
    }

    public bool IsTaskRerunIfSkipped
    {
        get => _taskRerunIfSkipped;
        set
        {
            Tracer.TraceInformation($"IsTaskRerunIfSkipped changing. Old value is {_taskRerunIfSkipped}, new value is {value}");
            SetProperty(ref _taskRerunIfSkipped, value, SettingsChanged);
        }
    }

    public AvzScheduleMode ScheduleMode
    {
        get => _taskScheduleMode;
        set
        {
            Tracer.TraceInformation($"ScheduleMode changing. Old value is {_taskScheduleMode}, new value is {value}");
            SetProperty(ref _taskScheduleMode, value, SettingsChanged);
            // ShowDayOfWeek depends on the mode, so the weekday picker's visibility and value are
            // refreshed whenever the mode changes.
            RaisePropertyChanged(nameof(ShowDayOfWeek));
            RaisePropertyChanged(nameof(DayOfWeek));
        }
    }

    public DayOfWeek DayOfWeek
    {
        get => _dayOfWeek;
        set
        {
            Tracer.TraceInformation($"DayOfWeek changing. Old value is {_dayOfWeek}, new value is {value}");
            SetProperty(ref _dayOfWeek, value, SettingsChanged);
        }
    }

    public bool ShowDayOfWeek
    {
        // A weekday matters only for a Weekly schedule.
        get => ScheduleMode == AvzScheduleMode.Weekly;
    }

    public bool IsValidTimeOfDay
    {
        get => _isValidTimeOfDay;
        set
        {
            Tracer.TraceInformation($"IsValidTimeOfDay changing. Old value is {_isValidTimeOfDay}, new value is {value}");
            // No SettingsChanged callback is passed here, so a change in this flag alone does not
            // enable SaveSettingsCommand.
            SetProperty(ref _isValidTimeOfDay, value);
        }
    }
    public TimeSpan TimeOfDay
    {
        get => _timeOfDay;
        set
        {
            Tracer.TraceInformation($"TimeOfDay changing. Old value is {_timeOfDay}, new value is {value}");
            SetProperty(ref _timeOfDay, value, SettingsChanged);
        }
    }

    /// <summary>
    /// This is queried from the selector on every read, so CheckNoPromoMode and the command
    /// predicates always see the current mode.
    /// </summary>
    public FeaturePromoMode PromoMode => _promoModeSelector.GetFeaturePromoMode(_featureId, _featureCardType);

    public AvzCredentialsViewModel CredentialsViewModel { get; }

    public ExtendProtectionPromoSpecificFeatureViewModel PromoBannerViewModel { get; }

    public TryTierActionViewModel TryTierActionViewModel { get; }

    public TaskRunAs TaskRunAs { get; }


    /// <summary>
    /// The outcomes are: with a valid account and autoremove on, the schedule is created and
    /// moveNextAction runs. With an invalid account and autoremove on, nothing is saved and the
    /// page stays. With autoremove off, the schedule is removed and moveNextAction runs whatever
    /// the account state.
    /// </summary>
    private void PrepareScheduleTaskCore(Action moveNextAction)
    {
        var credentialsCommandResult = CredentialsViewModel.GetCredentialsCommandResult();
        // The credentials result goes to the event provider before any branching, even when
        // autoremove is off.
        _eventProvider.ProcessCredentials(credentialsCommandResult);
        var isAccountValid = CredentialsViewModel.IsAccountValid();
        Tracer.TraceInformation($"PrepareScheduleTaskCore. " +
            $"credentialsCommandResult={credentialsCommandResult}, " +
            $"isAccountValid={isAccountValid}");

        if (isAccountValid && IsAutoremoveEnable)
        {
            CreateSchedule();
        }
        else if (!IsAutoremoveEnable)
        {
            _taskSettingsApplier.RemoveSchedule();
        }

        if (isAccountValid || !IsAutoremoveEnable)
        {
            moveNextAction();
        }
    }

    private void CreateSchedule()
    {
        var schedule = new AvzTaskSchedule().ShallowCopy();
        schedule.ScheduleMode = ScheduleMode;
        schedule.TimeOfDay    = TimeOfDay;
        // The weekday is copied only for Weekly mode. Other modes keep whatever DayOfWeek
        // AvzTaskSchedule starts with.
        if (ShowDayOfWeek)
        {
            schedule.DayOfWeek = DayOfWeek;
        }
        schedule.RunIfSkipped = IsTaskRerunIfSkipped;

        // The issues are taken into a list once, so the same set is applied and counted in the
        // log.
        var issuesToFix = _privacyCleanerService.IssuesToFix.ToList();
        // The result is only written to the trace. The caller still runs its navigation action
        // whatever the result contains.
        var taskError = _taskSettingsApplier.Apply(schedule.GetTaskSchedule(),
                                                   CredentialsViewModel.RunAs,
                                                   issuesToFix,
                                                   _privacyCleanerService.ScriptBasePrague);
        var stringBuilder = new StringBuilder();
        stringBuilder.AppendLine($"A scheduled task settings applying result: {taskError}");
        stringBuilder.Append("Saved settings: ");
        stringBuilder.Append($"DayOfWeek={schedule.DayOfWeek}, ");
        stringBuilder.Append($"TimeOfDay={schedule.TimeOfDay}, ");
        stringBuilder.Append($"ScheduleMode={schedule.ScheduleMode}, ");
        stringBuilder.Append($"RunIfSkipped={schedule.RunIfSkipped}, ");
        stringBuilder.Append($"Count issuesToFix={issuesToFix.Count}, ");
        stringBuilder.Append($"ScriptBasePrague={_privacyCleanerService.ScriptBasePrague}. ");
        stringBuilder.Append($"TaskSchedule settings={PragueTaskScheduleExtensions.FieldsToString(schedule.GetTaskSchedule())}");
        Tracer.TraceInformation(stringBuilder.ToString());
    }
    private void SettingsChanged()
    {
        Tracer.TraceInformation("settings of model were changed");
        // SaveSettingsCommand's predicate reads this flag.
        IsSettingsChanged = true;
    }

    /// <summary>
    /// This gates CleanCommand and the constructor's decision to load the existing task settings.
    /// </summary>
    private bool CheckNoPromoMode => PromoMode == FeaturePromoMode.NoPromo;
}
