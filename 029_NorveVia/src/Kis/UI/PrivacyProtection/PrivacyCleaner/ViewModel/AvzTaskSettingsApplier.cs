/*
 * Keeps at most one AVZ privacy-cleaner scheduled task wrapper for the current Windows user and
 * applies schedule, run-as and script settings to it. Task profiles are found by name through the
 * second task manager and wrapped as AvzTask instances. Only live ones owned by the current user
 * are kept, and wrappers that are not kept are disposed. The held task is created lazily under a
 * lock, either by reusing the last profile found or by cloning a new permanent profile, and it is
 * dropped when its profile reports deletion. Profile creation and state events are relayed to
 * listeners through ProfileStateChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models.Schedule;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models.Tasks;
using NorveVia.Platform.NativeInterop;
using TaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;
using AvzTask = NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models.Tasks.AvzTask;


namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;

public sealed class AvzTaskSettingsApplier
{
    /// <summary>
    /// Task currently held; null until EnsureCreated runs or after OnProfileDeleted clears it,
    /// after which the next access through AvzTask finds or creates one again.
    /// </summary>
    private AvzTask? _avzTask;

    private readonly ComponentTracer _tracer;
    /// <summary>
    /// Used to clone new task profiles and handed to each AvzTask wrapper.
    /// </summary>
    private readonly ITaskManager _taskManager;
    /// <summary>
    /// Used only to list task names by the "avz" filter and to delete task profiles.
    /// </summary>
    private readonly TaskManager.V2.ITaskManager _taskManagerEka;
    private readonly IProfileProductEvents _productEvents;
    private readonly IdleStateProvider _idleStateProvider;

    /// <summary>
    /// Names of profiles that RemoveSchedule deleted successfully; IsTaskAlive excludes them so a
    /// name still listed during deletion is not picked up again. A name leaves the set when the
    /// held task reports its deletion.
    /// </summary>
    private readonly HashSet<string> _avzDeadTasks = new HashSet<string>();
    /// <summary>
    /// Serializes creating the held task, RemoveSchedule and deletion handling.
    /// </summary>
    private readonly object _locker = new object();

    public AvzTaskSettingsApplier(
        ITaskManager taskManager,
        TaskManager.V2.ITaskManager taskManagerEka,
        IProfileProductEvents productEvents,
        IdleStateProvider idleStateProvider)
    {
        // ToString here reports "no task" because _avzTask is still null.
        _tracer = ComponentTracer.Get(nameof(PrivacyProtection), ToString());
        _tracer.TraceMethodStart();

        _taskManager = taskManager.EnsureArgumentIsNotNull();
        _taskManagerEka = taskManagerEka.EnsureArgumentIsNotNull();
        _productEvents = productEvents.EnsureArgumentIsNotNull();
        _idleStateProvider = idleStateProvider.EnsureArgumentIsNotNull();

        var existingAvzPrivacyCleanerTasks = GetAvailableTasks();
        var avzTask = existingAvzPrivacyCleanerTasks.LastOrDefault();

        // When a live profile already exists, it is adopted now without cloning, and the assert
        // checks that EnsureCreated chose the same profile as this scan.
        if (avzTask != null)
        {
            Guard.Assert(EnsureCreated(mastBeAvalable: true).ProfileName == avzTask.ProfileName);
        }
        // These wrappers are separate instances from the ones EnsureCreated built, so disposing
        // them leaves the held task untouched.
        foreach (var task in existingAvzPrivacyCleanerTasks)
        {
            task.Dispose();
        }

        _productEvents.ProfileCreated += OnProfileCreated;
        _tracer.TraceMethodFinish();
    }

    /// <summary>
    /// Reading this creates the task, possibly by cloning a new profile, when none is held, so even
    /// the schedule getters below can create one; IsAvzTaskConfigured checks the field without
    /// creating anything.
    /// </summary>
    private AvzTask AvzTask => _avzTask ?? EnsureCreated();
    public bool IsAvzTaskConfigured => _avzTask != null;

    /// <summary>
    /// Inside the lock, returns the held task, else the last live profile found, else a fresh
    /// clone. Passing mastBeAvalable as true asserts that a profile already exists and no clone is
    /// expected.
    /// </summary>
    private AvzTask EnsureCreated(bool mastBeAvalable = false)
    {
        lock (_locker)
        {
            if (_avzTask != null)
                return _avzTask;

            var existingAvzPrivacyCleanerTasks = GetAvailableTasks();
            var latestAvzTask = existingAvzPrivacyCleanerTasks.LastOrDefault() ?? CreateNewTask();
            SubscribeToTaskStateChangedEvent(latestAvzTask);

            // Only the chosen wrapper is kept; the other live wrappers from this scan are
            // disposed, and dead ones were already disposed in GetAvailableTasks.
            foreach (var existingTask in existingAvzPrivacyCleanerTasks)
                if (latestAvzTask != existingTask)
                    existingTask.Dispose();

            return _avzTask = latestAvzTask;


            AvzTask CreateNewTask()
            {
                Guard.Assert(!mastBeAvalable);

                // Clones a permanent profile from a fixed base profile and wraps it under the
                // clone's generated name.
                var clonedProfileConfig = _taskManager.CloneToPermanentProfile<Profile>((ProfileName)41);

                _tracer.TraceInformation($"task [{clonedProfileConfig.name}] was created. change Task configured state");

                return CreateTempTask(clonedProfileConfig.name);
            }

            void SubscribeToTaskStateChangedEvent(AvzTask avzTask)
            {
                _tracer.TraceMethodInfo($"subscribe on {avzTask} task events");
                // Deletion clears the held task; state changes are forwarded to
                // ProfileStateChanged.
                avzTask.ProfileDeleted += OnProfileDeleted;
                avzTask.ProfileStateChanged += OnProfileStateChanged;
            }
        }
    }

    /// <summary>
    /// Ignores names that fail the clone check and only notifies listeners when the name is the
    /// held task's. Otherwise it adopts the existing profile through EnsureCreated, asserting that
    /// none was held and that the profile belongs to the current user.
    /// </summary>
    private void OnProfileCreated(object? sender, PragueMessageArgs<ProfileBase> args)
    {
        if (!IsClonedAvzPrivacyCleanerTask(args.Message.name))
        {
            _tracer.TraceMethodCall("the profile is not clone");
            return;
        }
        _tracer.TraceMethodStart();

        if (args.Message.name == _avzTask?.ProfileName)
        {
            _tracer.TraceMethodFinish($"AVZ task created manualy (by GUI): {_avzTask}. Current user: '{WindowsIdentity.GetCurrent().Name}'; avzTask.UserName='{_avzTask?.UserName}'");

            ProfileStateChanged?.Invoke();
            return;
        }

        Guard.Assert(_avzTask == null);
        var avzTask = EnsureCreated(mastBeAvalable: true);
        Guard.Assert(IsSameUser(avzTask));

        _tracer.TraceMethodFinish($"last run error: {avzTask.GetLastRunError()}  ProfileStateChanged is assined: {ProfileStateChanged is not null}");

        ProfileStateChanged?.Invoke();

        _tracer.TraceMethodFinish($"AVZ task created: {avzTask}");
    }

    private AvzTask CreateTempTask(string taskName)
    {
        _tracer.TraceInformation($"create instance of task with name [{taskName}]");

        return new AvzTask(taskName, _taskManager, _productEvents, _idleStateProvider);
    }



    private bool TryToRemoveTask(string taskName) => _taskManagerEka.DeleteTaskProfile(TaskRequestInitiator.Admin.ToRequestInitiator(), taskName);

    /// <summary>
    /// Keeps names that pass the clone check, wraps each one, then keeps wrappers that are not
    /// deleted, not in the dead set and owned by the current user. For example, a name containing
    /// AVZ_PrivacyCleaner_Scheduled_Fix and a '$' but owned by another user is wrapped and then
    /// disposed. Callers own the returned wrappers.
    /// </summary>
    private AvzTask[] GetAvailableTasks()
    {
        var avzTaskNames = _taskManagerEka.GetTaskNames("avz");
        var avzPrivacyCleanerTasks = avzTaskNames
            .Where(IsClonedAvzPrivacyCleanerTask)
            .Select(CreateTempTask)
            .ToArray();

        var liveAvzPrivacyCleanerTasks = avzPrivacyCleanerTasks
            .Where(IsTaskAlive)
            .Where(IsSameUser)
            .ToArray();

        var deadTasks = avzPrivacyCleanerTasks.Except(liveAvzPrivacyCleanerTasks);
        foreach (var deadTask in deadTasks)
        {
            deadTask.Dispose();
        }

        return liveAvzPrivacyCleanerTasks;
    }

    private bool IsTaskAlive(AvzTask avzTask) => !avzTask.IsProfileDeleted && !_avzDeadTasks.Contains(avzTask.ProfileName);

    /// <summary>
    /// Compares the task's user name with the current Windows identity name, ignoring case under
    /// current-culture rules.
    /// </summary>
    private static bool IsSameUser(AvzTask avzTask) => avzTask.UserName.Equals(WindowsIdentity.GetCurrent().Name, StringComparison.CurrentCultureIgnoreCase);

    public string CurrentUserName => WindowsIdentity.GetCurrent().Name;


    public event Action? ProfileStateChanged;
    public event Action? OnCredentialsChanged;

    /// <summary>
    /// Both the fixed substring and a '$' must appear; a name with only the substring is rejected.
    /// </summary>
    private bool IsClonedAvzPrivacyCleanerTask(string taskName) => taskName.Contains("AVZ_PrivacyCleaner_Scheduled_Fix", StringComparison.Ordinal)
                                                                   && taskName.Contains('$', StringComparison.Ordinal);

    /// <summary>
    /// Builds one script entry per issue id, each carrying the given script base; an empty issues
    /// sequence yields an empty list, which makes Apply clear the task's script list.
    /// </summary>
    private List<AVZCustomScript> CreateCustomScriptConfig(IEnumerable<uint> issues, string scriptBase)
    {
        var scriptConfig = new List<AVZCustomScript>();
        foreach (var issue in issues)
        {
            scriptConfig.Add(new AVZCustomScript
            {
                ScriptBase = scriptBase,
                dwScriptID = issue,
            });
        }

        return scriptConfig;
    }

    /// <summary>
    /// Each getter reads the schedule anew and may create the task first.
    /// </summary>
    public AvzScheduleMode GetTaskScheduleMode => AvzTask.GetTaskSchedule().ScheduleMode;
    public TimeSpan GetTaskScheduleTimeOfDay => AvzTask.GetTaskSchedule().TimeOfDay;
    public DayOfWeek GetTaskScheduleDayOfWeek => AvzTask.GetTaskSchedule().DayOfWeek;
    public bool IsRunIfSkipped => AvzTask.GetTaskSchedule().RunIfSkipped;

    /// <summary>
    /// The callback overwrites schedule and run-as, forces run-as on and replaces the script list
    /// with the built entries. OnCredentialsChanged is raised only on success; a failure is
    /// reported as Unknown.
    /// </summary>
    public AvzTaskError Apply(TaskSchedule schedule, TaskRunAs runAs, IEnumerable<uint> issues, string issuesScriptBase)
    {
        var scriptConfig = CreateCustomScriptConfig(issues, issuesScriptBase);
        var isSucceseded = AvzTask.ApplySettings(
            (cfg, settings) =>
            {
                cfg.schedule = schedule;
                cfg.runas = runAs;
                cfg.runas.enable = true;
                settings.ScriptMode = 2;
                settings.ScriptBase = @"%Bases%\";
                settings.ScriptBackupBase = @"%AVZData%\";
                settings.ScriptID.Clear();
                settings.ScriptID.AddRange(scriptConfig);
            }
        );

        if (isSucceseded)
            OnCredentialsChanged?.Invoke();

        return isSucceseded ? AvzTaskError.Ok : AvzTaskError.Unknown;
    }

    /// <summary>
    /// Returns Unknown when no task is held, rather than creating one.
    /// </summary>
    public AvzTaskError GetTaskErrorCode()
        => IsAvzTaskConfigured
            ? AvzTask.GetLastRunError()
            : AvzTaskError.Unknown;


    /// <summary>
    /// Deletes each live profile as an admin request and adds the names that were deleted
    /// successfully to the dead set so scans ignore them. The held task is not cleared here; that
    /// happens when its ProfileDeleted event arrives.
    /// </summary>
    public void RemoveSchedule()
    {
        lock (_locker)
        {
            _tracer.TraceInformation("Remove existing scheduled PrivacyCleaner task");

            var existingAvzPrivacyCleanerTasks = GetAvailableTasks();
            foreach (var task in existingAvzPrivacyCleanerTasks)
            {
                if (TryToRemoveTask(task.ProfileName))
                    _avzDeadTasks.Add(task.ProfileName);

                task.Dispose();
            }
        }
    }

    /// <summary>
    /// Returns a copy of the held task's scripts, or an empty list when none is held, without
    /// creating a task.
    /// </summary>
    public List<AVZCustomScript> GetActiveIssues()
    {
        return _avzTask?.Settings.ScriptID.ToList() ?? new List<AVZCustomScript>();
    }

    /// <summary>
    /// Drops the name from the dead set since the profile is gone, unsubscribes, disposes and
    /// clears the field, so the next access finds or creates a task again.
    /// </summary>
    private void OnProfileDeleted(object? sender, EventArgs args)
    {
        lock (_locker)
        {
            var avzTask = _avzTask.EnsureIsNotNull();
            _tracer.TraceInformation($"profile [{avzTask.ProfileName}] was removed. cleanup needed");

            if (_avzDeadTasks.Remove(avzTask.ProfileName))
                _tracer.TraceInformation($"task [{avzTask.ProfileName}] was removed from dead tasks list");

            avzTask.ProfileDeleted -= OnProfileDeleted;
            avzTask.ProfileStateChanged -= OnProfileStateChanged;
            avzTask.Dispose();
            _avzTask = null;
        }
    }

    private void OnProfileStateChanged(string profileName, ProfileState prevState, ProfileState actualState)
    {
        _tracer.TraceInformation($"profile [{profileName}] state was changed [{prevState}] => [{actualState}]");
        ProfileStateChanged?.Invoke();
    }

    /// <summary>
    /// The hash code tells instances apart in traces.
    /// </summary>
    public override string ToString() => $"{nameof(AvzTaskSettingsApplier)}({_avzTask?.ToString() ?? "no task"})#{GetHashCode()}";
}
