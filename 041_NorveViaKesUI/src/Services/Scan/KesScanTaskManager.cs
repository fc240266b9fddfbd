/*
 * Keeps this product's scan task lists in step with profile events. Overrides of base-class hooks
 * add or remove group integrity-check and group monitor tasks, and temporary profiles create
 * custom scan tasks. Group tasks are held in arrays that are rebuilt through AddTaskToArray and
 * DeleteTaskFromArray and written back to their properties, and each real change ends with
 * RaiseTaskListChanged. A deleted custom profile clears the matching CustomScan or CustomScanTasks
 * entry, and the Get-all methods merge local and group tasks into fresh lists.
 */
using NorveVia.Kes.UI.Services.Scan.Common;
using NorveVia.Kes.UI.Services.Scan.Product;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Product.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Services.Scan.Common;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Lists;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services.Settings;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kes.UI.Services.Scan;

public sealed class KesScanTaskManager : ScanTaskManagerBase, IPlatformScanTaskManager
{
    private readonly KesScanTaskFactory _scanTaskFactory;
    private readonly SimLocalTasksCollection _simLocalTasksCollection;

    public KesScanTaskManager(KesScanTaskFactory scanTaskFactory, SimLocalTasksCollection simLocalTasksCollection,
        ITaskManager taskManager, ProductEvents productEvents, IActiveDisinfectionWatcher activeDisinfectionWatcher,
        ProductType productType, IProductFeaturesProvider productFeatures)
        : base(scanTaskFactory, taskManager, productEvents, activeDisinfectionWatcher, productType, productFeatures)
    {
        _scanTaskFactory = scanTaskFactory;
        _simLocalTasksCollection = simLocalTasksCollection;
        // The handler runs for every deleted profile for the life of this manager and filters out
        // non-custom profiles itself.
        productEvents.ProfileDeleted += OnProfileDeleted;
        UpdateTemporaryScanTasks();
    }

    /// <summary>
    /// Declared nullable and fetched from the factory on every read instead of being cached here.
    /// </summary>
    public IntegrityCheckScanTask? IntegrityCheckScan => _scanTaskFactory.GetOrCreateIntegrityCheckScanTask();
    public IntegrityCheckScanTask[]? IntegrityCheckGroupScans { get; private set; }
    public SystemIntegrityMonitorTaskBase[]? SimGroupTasks { get; private set; }

    /// <summary>
    /// Builds a new list on each call, with the local scan first when the product type supports it
    /// and then any group scans; it is empty when neither applies.
    /// </summary>
    public List<IntegrityCheckScanTask> GetAllIntegrityCheckScanTasks()
    {
        var tasks = new List<IntegrityCheckScanTask>();
        if (ProductType.IsIntegrityCheckAvailable())
        {
            // The null-forgiving operator assumes the factory yields a task whenever the product
            // type reports integrity check as available.
            tasks.Add(IntegrityCheckScan!);
        }
        // A null array gives a null length, which compares as not greater than zero, so both null
        // and empty arrays are skipped.
        if (IntegrityCheckGroupScans?.Length > 0)
        {
            tasks.AddRange(IntegrityCheckGroupScans);
        }
        return tasks;
    }

    public List<SystemIntegrityMonitorTaskBase> GetAllSimTasks()
    {
        var tasks = new List<SystemIntegrityMonitorTaskBase>();
        tasks.AddRange(_simLocalTasksCollection.GetTasks());
        if (SimGroupTasks?.Length > 0)
        {
            tasks.AddRange(SimGroupTasks);
        }
        return tasks;
    }

    /// <summary>
    /// True only for a null or empty description together with a name that begins with the local
    /// custom scan base name. For a base name B, the name B plus any suffix with an empty
    /// description passes, and the same name with any description fails. A null profileName throws.
    /// </summary>
    public static bool IsLocalCustomScanTaskProfile(string profileName, string profileDescription)
    {
        var localCustomScanBaseName = ProfileNameConverter
            .NativeNameToString(ProfileName.NS_SP_UI_SCAN_USER_OPTIONS);
        
        return string.IsNullOrEmpty(profileDescription) && profileName.StartsWith(localCustomScanBaseName);
    }

    /// <summary>
    /// Profiles are matched to tasks by CurrentProfileNativeName, so a second add for the same
    /// profile name only logs and leaves the array and the listeners untouched.
    /// </summary>
    protected override void AddGroupIntegrityCheckTask(ProfileBase profile)
    {
        if (IntegrityCheckGroupScans != null && IntegrityCheckGroupScans.Any(s => s.CurrentProfileNativeName == profile.name))
        {
            Tracer.TraceInformation(
                $"skip adding temporary profile for Group IntegrityCheck task due to task for this profile already exist {profile.name}");
        }
        else
        {
            Tracer.TraceInformation($"add temporary profile for Group IntegrityCheck task - {profile.name}");
            IntegrityCheckScanTask scanTask = _scanTaskFactory.CreateGroupIntegrityCheckScanTask(profile.name);
            // The helper's result is written back to the property, and listeners are told only
            // after the array holds the new task.
            IntegrityCheckGroupScans = AddTaskToArray(IntegrityCheckGroupScans, scanTask);
            RaiseTaskListChanged();
        }
    }

    protected override void DeleteGroupIntegrityCheckTask(ProfileBase profile)
    {
        // Reads the property once into a local, so the search and the removal work on the same
        // array reference.
        var integrityCheckGroupScans = IntegrityCheckGroupScans;
        IntegrityCheckScanTask? integrityCheckScanTask = integrityCheckGroupScans != null
            ? integrityCheckGroupScans.FirstOrDefault(s => s.CurrentProfileNativeName == profile.name)
            : null;
        if (integrityCheckScanTask == null)
        {
            Tracer.TraceInformation(
                $"skip deleting temporary profile for Group IntegrityCheck task due to task for this profile does not exists {profile.name}");
        }
        else
        {
            Tracer.TraceInformation($"delete temporary profile for Group IntegrityCheck task - {profile.name}");
            // Cannot fail here, because a found task means the array it came from was not null.
            Guard.IsNotNull(integrityCheckGroupScans);
            IntegrityCheckGroupScans = DeleteTaskFromArray(integrityCheckGroupScans, integrityCheckScanTask);
            RaiseTaskListChanged();
        }
    }

    /// <summary>
    /// The duplicate check runs before the switch, so an existing task for this profile name is
    /// kept even when profileName asks for the other task kind.
    /// </summary>
    protected override void AddGroupSimTask(ProfileBase profile, ProfileName profileName)
    {
        if (SimGroupTasks != null && SimGroupTasks.Any(t => t.CurrentProfileNativeName == profile.name))
        {
            Tracer.TraceInformation($"skip adding profile for sim group tasks: already exists {profile.name}");
            return;
        }

        // Any other profile kind throws before SimGroupTasks is touched, so a failed add leaves
        // the array unchanged and raises no event.
        SystemIntegrityMonitorTaskBase sysIntegrityTask = profileName switch
        {
            ProfileName.NS_SP_UI_SIC_USER_OPTIONS => _scanTaskFactory.CreateSystemIntegrityCheckTask(profile.name),
            ProfileName.NS_SP_UI_BU_USER_OPTIONS => _scanTaskFactory.CreateBaselineUpdateTask(profile.name),
            _ => throw new UnexpectedValueException(profileName),
        };

        Tracer.TraceInformation($"created {sysIntegrityTask.GetType()} with name {profile.name}");
        SimGroupTasks = AddTaskToArray(SimGroupTasks, sysIntegrityTask);
        RaiseTaskListChanged();
    }

    protected override void DeleteGroupSimTask(ProfileBase profile)
    {
        var simGroupTasks = SimGroupTasks;
        SystemIntegrityMonitorTaskBase? monitorTaskBase = simGroupTasks != null
            ? simGroupTasks.FirstOrDefault(t => t.CurrentProfileNativeName == profile.name)
            : null;
        var sysIntegrityTask = monitorTaskBase;
        if (sysIntegrityTask == null)
        {
            Tracer.TraceInformation($"cant delete profile for sim tasks: doesnt exist {profile.name}");
        }
        else
        {
            SimGroupTasks = DeleteTaskFromArray(SimGroupTasks, sysIntegrityTask);
            Tracer.TraceInformation($"deleted {sysIntegrityTask.GetType()} with name {profile.name}");
            RaiseTaskListChanged();
        }
    }

    protected override void ApplyTemporaryProfile(ProfileBase profile)
    {
        base.ApplyTemporaryProfile(profile);
        if (IsCustomScanTaskProfile(profile))
        {
            Tracer.TraceInformation($"Adding temporary profile for CustomScan task - {profile.name}");
            if (IsLocalCustomScanTaskProfile(profile.name, profile.description))
            {
                // While CustomScan is set, later local temporary profiles neither replace it nor
                // raise the started event.
                if (CustomScan == null)
                {
                    Tracer.TraceInformation(
                        $"Empty CustomScan task initialized with temporary profile - {profile.name}");
                    CustomScan = _scanTaskFactory.CreateCustomAreaScanTask(profile.name);
                    RaiseCustomScanStarted();
                }
            }
            else
            { // пришел KSC-овый TemporaryProfile
                Tracer.TraceInformation("Adding KSC created CustomScan task");
                LiveScanTask scanTask = _scanTaskFactory.CreateCustomAreaScanTask(profile.name);
                // Entries are matched by task name against the profile name, and the started event
                // is raised on this path whichever entry the call touched.
                CustomScanTasks.ReplaceFirstOrAdd(t => t.Name.Equals(profile.name), scanTask);
                RaiseCustomScanStarted();
            }
        }
    }

    /// <summary>
    /// RaiseTaskListChanged fires only when a CustomScanTasks entry is removed. Clearing CustomScan
    /// alone raises nothing.
    /// </summary>
    private void OnProfileDeleted(object sender, PragueMessageArgs<ProfileBase> args)
    {
        var profile = args.Message;
        if (!IsCustomScanTaskProfile(profile))
        {
            return;
        }

        if (CustomScan != null && CustomScan.Name.Equals(profile.name))
        {
            CustomScan = null;
            Tracer.TraceInformation("Custom scan cleared");
        }

        var customScanTask = CustomScanTasks
            .FirstOrDefault(t => t.Name.Equals(profile.name));
        if (customScanTask == null)
        {
            return;
        }

        CustomScanTasks.Remove(customScanTask);
        Tracer.TraceInformation($"Custom scan task removed - {customScanTask.Name}, [{customScanTask.Description}]");
        RaiseTaskListChanged();
    }

    /// <summary>
    /// A profile qualifies only when its description differs from the
    /// NS_MSG_PRODUCT_WILL_CHANGE_TASK_SETTINGS_TO_INTERACTIVE_SCAN text, its name extends the base
    /// name without equalling it, and it is not a group task. The bare base-name profile therefore
    /// never qualifies. A null description throws here, although IsLocalCustomScanTaskProfile
    /// accepts one.
    /// </summary>
    private static bool IsCustomScanTaskProfile(ProfileBase profile)
    {
        var temporaryProfileDescription = ProfileNameConverter
            .NativeNameToString(ProfileName.NS_MSG_PRODUCT_WILL_CHANGE_TASK_SETTINGS_TO_INTERACTIVE_SCAN);
        var localCustomScanBaseName = ProfileNameConverter
            .NativeNameToString(ProfileName.NS_SP_UI_SCAN_USER_OPTIONS);
        return !profile.description.Equals(temporaryProfileDescription) &&
               profile.name.StartsWith(localCustomScanBaseName) &&
               !profile.name.Equals(localCustomScanBaseName) && !profile.IsGroupTask();
    }
}
