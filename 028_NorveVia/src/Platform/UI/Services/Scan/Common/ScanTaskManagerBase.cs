/*
 * Keeps the UI's list of scan tasks in step with the native task manager. Fixed scans come from
 * the factory each time they are read. Temporary profiles reported by product events (created,
 * state changed, deleted) are turned into LiveScanTask objects and stored in properties or arrays.
 * Users can start custom or removable scans: a native profile is cloned into a temporary one,
 * given new scan objects, run, and wrapped in a task. Event handlers may run on other threads, so
 * group scans and the custom-name set use locks. Each visible change raises TaskListChanged, and
 * GetAllScanTasks assembles the current list, using lazily built placeholder tasks where no live
 * one exists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Scan;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Platform.UI.Services.Scan.Common;

    public abstract partial class ScanTaskManagerBase : NorveVia.Kis.UI.Services.Scan.IPlatformScanTaskManager
    {
        /// <summary>
        /// Holds a task only after active disinfection is seen, either at construction or through
        /// the watcher's event. GetAllScanTasks puts it first in the list when present.
        /// </summary>
        public Option<LiveScanTask> AdvancedDisinfection { get; private set; } = Option.None<LiveScanTask>();

        protected readonly ComponentTracer Tracer;
        private readonly ITaskManager _taskManager;
        private readonly ScanTaskFactoryBase _scanTaskFactoryBase;
        /// <summary>
        /// Looked up once in the constructor. Its availability and tier flags are read again on
        /// every GetAllScanTasks call.
        /// </summary>
        private readonly IProductFeature _vulnerabilityScanFeature;
        private readonly NorveVia.Kis.UI.Services.Scan.IActiveDisinfectionWatcher _activeDisinfectionWatcher;
        /// <summary>
        /// Placeholder tasks are built from the default profile names on first use. GetAllScanTasks
        /// falls back to them when no live task exists. The custom one also supplies the schedule
        /// copied into every cloned temporary profile.
        /// </summary>
        private readonly Lazy<LiveScanTask> _emptyCustomScan;
        private readonly Lazy<LiveScanTask> _emptyContextScan;
        private readonly Lazy<LiveScanTask> _emptyRemovableScan;
        /// <summary>
        /// Serialises AddGroupScanTask, so two concurrent notifications for the same profile cannot
        /// both pass the duplicate check and add the task twice.
        /// </summary>
        private readonly object _groupScansSync = new();

        /// <summary>
        /// A thread-safe set for custom scan task profile names.
        /// </summary>
        private readonly CustomScanTaskProfileNames _customScanTaskProfileNames;

        /// <summary>
        /// Stores the dependencies and builds the lazy placeholders. It then subscribes to profile
        /// events and catches up with a disinfection that began before this instance existed.
        /// </summary>
        protected ScanTaskManagerBase(
            ScanTaskFactoryBase scanTaskFactoryBase,
            ITaskManager taskManager,
            ProductEvents productEvents,
            NorveVia.Kis.UI.Services.Scan.IActiveDisinfectionWatcher activeDisinfectionWatcher,
            ProductType productType,
            NorveVia.Kis.UI.Services.IProductFeaturesProvider productFeatures)
        {
            Guard.ArgumentIsNotNull(scanTaskFactoryBase, null, nameof(scanTaskFactoryBase));
            Guard.ArgumentIsNotNull(taskManager, null, nameof(taskManager));
            Guard.ArgumentIsNotNull(productEvents, null, nameof(productEvents));
            Guard.ArgumentIsNotNull(activeDisinfectionWatcher, null, nameof(activeDisinfectionWatcher));
            Guard.ArgumentIsNotNull(productFeatures, null, nameof(productFeatures));
            _scanTaskFactoryBase = scanTaskFactoryBase;
            _taskManager = taskManager;
            ProductType = productType;
            Tracer = ComponentTracer.Get("Scan", this, false);
            _activeDisinfectionWatcher = activeDisinfectionWatcher;
            _vulnerabilityScanFeature = productFeatures.GetFeatureById(FeatureId.VulnerabilityScan);

            _emptyCustomScan = new Lazy<LiveScanTask>(() => _scanTaskFactoryBase.CreateCustomAreaScanTask(ProfileNameConverter.NativeNameToString(ProfileName.CustomAreaScan)));
            // The removable placeholder can be null because it comes from the factory's Try
            // method. GetAllScanTasks checks for that before adding it.
            _emptyRemovableScan = new Lazy<LiveScanTask>(() => _scanTaskFactoryBase.TryCreateRemovableScanTask(ProfileNameConverter.NativeNameToString(ProfileName.RemovableScan)));
            _emptyContextScan = new Lazy<LiveScanTask>(() => _scanTaskFactoryBase.CreateContextScanTask(ProfileNameConverter.NativeNameToString(ProfileName.ContextScan)));
            _customScanTaskProfileNames = new CustomScanTaskProfileNames(Tracer);
            CustomScanTasks = new List<LiveScanTask>();

            // From here on, native profile notifications drive ApplyTemporaryProfile and the
            // delete handlers. These handlers fill the group, context and KEA arrays.
            productEvents.ProfileStateChanged += OnProfileStateChanged;
            productEvents.ProfileCreated += OnProfileCreated;
            productEvents.ProfileDeleted += OnProfileDeleted;

            // The handler is attached before the flag is checked, so a start that happens between
            // the two is still seen. If both fire, the disinfection task is simply built again.
            activeDisinfectionWatcher.ActiveDisinfectionStarted += (sender, e) => OnActiveDisinfectionStarted();
            if (activeDisinfectionWatcher.IsActiveDisinfectionStarted)
                OnActiveDisinfectionStarted();
        }

        public event Action TaskListChanged;
        public event Action CustomScanStarted;
        public event Action RemovableScanStarted;
        public event Action ContextScanStarted;

        /// <summary>
        /// Each read of these five properties calls the factory; none of them is stored in a field
        /// of this class.
        /// </summary>
        public LiveScanTask FullScan => _scanTaskFactoryBase.GetOrCreateFullScanTask();
        public LiveScanTask CriticalAreaScan => _scanTaskFactoryBase.GetOrCreateCriticalAreaScanTask();
        public LiveScanTask IdleScan => _scanTaskFactoryBase.GetOrCreateIdleScanTask();
        public LiveScanTask QScan => _scanTaskFactoryBase.GetOrCreateQScanTask();
        public NorveVia.Kis.UI.Services.Scan.VulnerabilityScanTask VulnerabilityScan => _scanTaskFactoryBase.GetOrCreateVulnerabilityScanTask();

        public IList<LiveScanTask> CustomScanTasks { get; private set; }
        /// <summary>
        /// Set when the user starts a custom scan, or when a running custom-area profile that is
        /// not a context scan is reported.
        /// </summary>
        public LiveScanTask CustomScan { get; protected set; }
        public LiveScanTask RemovableScan { get; protected set; }
        public LiveScanTask[] ContextScans { get; protected set; }

        /// <summary>
        /// Builds a fresh list in a fixed order: advanced disinfection, full, critical area,
        /// custom, removable, context, idle, QScan, vulnerability, then group and KEA temporary
        /// scans. Profile-backed scans appear only if the task manager reports their profile.
        /// skipCustomScanTasks swaps live custom and context tasks for their placeholders.
        /// </summary>
        public List<LiveScanTask> GetAllScanTasks(bool skipCustomScanTasks = false)
        {
            var result = new List<LiveScanTask>();

            if (AdvancedDisinfection.HasValue)
                result.Add(AdvancedDisinfection.Value);
            if (_taskManager.IsProfileExist(ProfileName.FullScan))
                result.Add(FullScan);
            if (_taskManager.IsProfileExist(ProfileName.CriticalAreaScan))
                result.Add(CriticalAreaScan);
            if (_taskManager.IsProfileExist(ProfileName.CustomAreaScan))
                result.Add((skipCustomScanTasks ? null : CustomScan) ?? _emptyCustomScan.Value);
            // Removable is not gated by a profile check. A live task wins; otherwise the
            // placeholder is added only if the factory managed to create it.
            if (RemovableScan != null)
                result.Add(RemovableScan);
            else
            {
                var emptyRemovableScan = _emptyRemovableScan.Value;
                if (emptyRemovableScan != null)
                    result.Add(emptyRemovableScan);
            }
            if (_taskManager.IsProfileExist(ProfileName.ContextScan))
            {
                // Several context scans can be listed at once. A null ContextScans makes the
                // Length comparison false, so skipping, null or empty all add the single
                // placeholder.
                if (!skipCustomScanTasks && ContextScans?.Length > 0)
                    result.AddRange(ContextScans);
                else
                    result.Add(_emptyContextScan.Value);
            }

            // The idle scan needs both product-type support and an existing profile.
            if (ProductType.IsIdleScanAvailable() && _taskManager.IsProfileExist(ProfileName.IdleScan))
                result.Add(IdleScan);
            if (_taskManager.IsProfileExist(ProfileName.QScan))
                result.Add(QScan);
            // The vulnerability scan has no profile check. It is shown when the feature is
            // available and not blocked by tier.
            if (_vulnerabilityScanFeature.IsAvailable && !_vulnerabilityScanFeature.IsBlockedByTier)
            {
                result.Add(VulnerabilityScan);
            }
            // Each array property is read once for the check and once for the add. Each read is a
            // complete array, because the arrays are replaced rather than edited.
            if (GroupScans?.Length > 0)
                result.AddRange(GroupScans);
            if (KeaTemporaryCriticalAreaScans?.Length > 0)
                result.AddRange(KeaTemporaryCriticalAreaScans);

            return result;
        }

        /// <summary>
        /// Rebuilds custom-area tasks from the remembered profile names. Names the task manager no
        /// longer knows are dropped and forgotten. The current CustomScan is appended if its
        /// TaskName is not already present.
        /// </summary>
        public IReadOnlyCollection<LiveScanTask> GetCustomScanTasks()
        {
            // This snapshot is taken under the set's lock, so the local function below can remove
            // names without changing the sequence being iterated.
            var names = _customScanTaskProfileNames.ToList();
            var result = names
                .Select(CreateCustomAreaScanTask)
                .Where(t => t is not null)
                .ToList();

            // Matching here uses TaskName, whereas the add and delete paths compare Name.
            if (CustomScan != null && !result.Exists(scanTask => scanTask.TaskName == CustomScan.TaskName))
            {
                Tracer.TraceInformation($"{nameof(GetCustomScanTasks)}: Add current custom scan (${CustomScan.TaskName}) to tasks list");
                result.Add(CustomScan);
            }

            Tracer.TraceDebug($"{nameof(GetCustomScanTasks)}: result: {result.Count} records");
            return result;

            // Only the existence of the profile matters; the returned profile is discarded. A
            // failed lookup traces the error, removes the name so later calls skip it, and returns
            // null, which the Where above filters out.
            LiveScanTask CreateCustomAreaScanTask(string name)
            {
                if (_taskManager.TryGetProfileInfo(ProfileName.CustomAreaScan, name, out Profile _, out var errorResult))
                {
                    Tracer.TraceDebug($"{nameof(GetCustomScanTasks)}: Add custom area scan {name}");
                    return _scanTaskFactoryBase.CreateCustomAreaScanTask(name);
                }

                Tracer.TraceDebug($"{nameof(GetCustomScanTasks)}: {nameof(errorResult)} = {errorResult}");
                _customScanTaskProfileNames.Remove(name);
                return null;
            }
        }

        /// <summary>
        /// Создает и запускает новую задачу сканирования съемного устройства для списка объектов
        /// </summary>
        /// <param name="objectsToScan">Объекты для сканирования</param>
        /// <param name="scanTask">Созданная задача</param>
        public bool CreateAndRunRemovableDeviceScanTask(string[] objectsToScan,
            [MaybeNullWhen(false)] out LiveScanTask scanTask,
            out SystemError systemError)
        {
            // At least one path is required; objectsToScan[0] below depends on this.
            Guard.ArgumentCollectionIsNotNullOrEmpty(objectsToScan, "objectsToScan collection is empty!", nameof(objectsToScan));

            Tracer.TraceInformation($"Create and run removable scan task for:\r\n{string.Join("\r\n", objectsToScan)}");

            var scanObjects = new List<ScanObject>();
            // With several paths, each one gets two entries: one with object type 8 and one
            // Container. Three paths give six scan objects. A single path becomes one
            // RemovableDrives entry. Unlike AddScanObjectToList, these entries do not set
            // Recursive, Enabled, System or FollowSymlinks.
            if (objectsToScan.Length > 1)
            {
                foreach (string objectToScan in objectsToScan)
                {
                    scanObjects.Add(new ScanObject
                    {
                        ObjectType = 8u,
                        ScanObjects = objectToScan,
                        ScanVirtualFiles = false
                    });
                    scanObjects.Add(new ScanObject
                    {
                        ObjectType = (uint)ScanObjectType.Container,
                        ScanObjects = objectToScan,
                        ScanVirtualFiles = false
                    });
                }
            }
            else
            {
                scanObjects.Add(new ScanObject
                {
                    ObjectType = (uint)ScanObjectType.RemovableDrives,
                    ScanObjects = objectsToScan[0],
                    ScanVirtualFiles = false
                });
            }

            // The temporary profile is written to the task manager before it is asked to run, so
            // its name is valid for both the run request and the factory.
            Profile temporaryTask = CloneProfileAndSetScanObjects(ProfileName.RemovableScan, scanObjects);

            systemError = RunTemporaryScanTask(temporaryTask);

            // A postponed or cancelled start still counts as accepted, and that error is kept on
            // the task as LastError. The assignment inside the condition only runs when the first
            // part is true. If the factory returns null, the method returns false even though the
            // run was requested.
            if ((systemError == SystemError.Ok || IsTaskDelayed(systemError)) &&
                ((scanTask = _scanTaskFactoryBase.TryCreateRemovableScanTask(temporaryTask.name)) != null))
            {
                scanTask.LastError = systemError;
                // RemovableScan is replaced before the events fire, so handlers already see the
                // new task.
                RemovableScan = scanTask;
                RaiseRemovableScanStarted();
                return true;
            }
            scanTask = null;
            return false;
        }

        public bool IsAdvancedDisinfection => _activeDisinfectionWatcher.IsActiveDisinfectionStarted;

        public LiveScanTask[] KeaTemporaryCriticalAreaScans { get; private set; }
        public LiveScanTask[] GroupScans { get; private set; }

        /// <summary>
        /// Создает и запускает новую задачу сканирования для произвольных файлов и/или папок
        /// Результатом сканирования является выявление подозрительных и зараженных объектов
        /// </summary>
        /// <param name="scanTask">Созданная задача</param>
        public SystemError CreateAndRunCustomScanTask(IList<string> paths, out LiveScanTask scanTask)
        {
            // Unlike the removable path, an empty list passes the guard and produces a profile
            // with no scan objects.
            Guard.ArgumentIsNotNull(paths, null, nameof(paths));

            Tracer.TraceInformation($"Create and run custom scan task for:\r\n{string.Join("\r\n", paths)}");
            var scanObjects = new List<ScanObject>();

            foreach (string scanObject in paths)
            {
                // A path that cannot be found gets both a Folder and a File entry, because its
                // kind is unknown; isDirectory does not matter then. An existing path gets one
                // entry of the matching kind. For example, a missing C:/x yields two entries for
                // C:\x.
                bool exists = FileSystemEntry.Exists(scanObject, out bool isDirectory);
                if (!exists)
                {
                    Tracer.TraceWarning($"FileSystemEntry.Exists returned false for {scanObject}. Adding both file and folder options to custom scan task");
                }

                if (isDirectory || !exists)
                {
                    AddScanObjectToList(scanObjects, scanObject, (uint)ScanObjectType.Folder);
                }

                if (!isDirectory || !exists)
                {
                    AddScanObjectToList(scanObjects, scanObject, (uint)ScanObjectType.File);
                }
            }

            Profile temporaryTask = CloneProfileAndSetScanObjects(ProfileName.CustomAreaScan, scanObjects);
            scanTask = null;
            var systemError = RunTemporaryScanTask(temporaryTask);
            // The native result is returned as it is. scanTask stays null for any error other than
            // success, cancelled or postponed.
            if (systemError == SystemError.Ok || IsTaskDelayed(systemError))
            {
                scanTask = _scanTaskFactoryBase.CreateCustomAreaScanTask(temporaryTask.name);
                scanTask.LastError = systemError;
                Tracer.TraceDebug($"Set CustomScan (after creating and running custom scan task for:\r\n{string.Join("\r\n", paths)})");
                // CustomScan is set before RaiseCustomScanStarted, so subscribers see the new
                // task.
                CustomScan = scanTask;
                RaiseCustomScanStarted();
            }

            return systemError;
        }

        /// <summary>
        /// Clones the named profile into a new temporary one and replaces its scan objects with the
        /// given list. It gives the profile the placeholder custom scan's schedule and writes it
        /// back under the temporary name. The cast assumes the profile carries on-demand settings.
        /// Reading _emptyCustomScan here builds that placeholder if it does not exist yet.
        /// </summary>
        protected Profile CloneProfileAndSetScanObjects(ProfileName profileName, List<ScanObject> scanObjects)
        {
            Guard.ArgumentIsNotNull(scanObjects, null, nameof(scanObjects));

            var profile = _taskManager.CloneToTemporaryProfile<Profile>(profileName);

            var settings = (OnDemandSettings)profile.Profile1.settings;
            Guard.IsNotNull(settings, "settings != null", nameof(settings));
            Guard.IsNotNull(settings.ScanObjectsProperty, "settings.ScanObjectsProperty != null", "settings.ScanObjectsProperty");

            // Clearing before AddRange ensures none of the source profile's own scan objects
            // remain.
            settings.ScanObjectsProperty.Clear();
            settings.ScanObjectsProperty.AddRange(scanObjects);

            // Every cloned profile, removable ones included, takes the custom placeholder's
            // schedule.
            profile.Profile1.schedule = _emptyCustomScan.Value.Schedule;

            _taskManager.SetProfileInfo(profileName, profile.name, profile.Profile1);

            return profile;
        }

        /// <summary>
        /// Asks the task manager to run the profile as a user-initiated request with no delay, then
        /// converts the native error. The Try call's boolean is not used; the outcome is judged
        /// only from the converted error.
        /// </summary>
        protected SystemError RunTemporaryScanTask(Profile profile)
        {
            Tracer.TraceInformation($@"Running temporary scan task: NativeProfileName = {profile.name}");

            var taskRequestState = TaskRequestState.Run.GetStateWithInitiator(RequestInitiatorType.User);
            _taskManager.TrySetProfileState(profile.name, taskRequestState, DelayFlags.None, out var error);
            var systemError = SystemErrorConverter.Convert(error);

            Tracer.TraceInformation($"Temporary scan task NativeProfileName = {profile.name} is run " +
                $"with result: {systemError}");

            return systemError;
        }

        /// <summary>
        /// Callers treat both of these results as a start that was accepted, not as a failure.
        /// </summary>
        protected bool IsTaskDelayed(SystemError systemError) => systemError is SystemError.OperationCanceled or SystemError.Postponed;

        /// <summary>
        /// Forward slashes become backslashes, so "C:/a/b" is stored as "C:\a\b". Each entry is
        /// recursive and enabled, includes system objects and follows symlinks.
        /// </summary>
        protected static void AddScanObjectToList(List<ScanObject> scanObjects, string path, uint objectType)
        {
            scanObjects.Add(new ScanObject
            {
                Recursive = true,
                Enabled = true,
                System = true,
                FollowSymlinks = true,
                ScanVirtualFiles = false,
                ObjectType = objectType,
                ScanObjects = path.Replace("/", "\\")
            });
        }

        /// <summary>
        /// The specific event fires first and TaskListChanged second. RaiseContextScanStarted below
        /// uses the opposite order.
        /// </summary>
        protected void RaiseCustomScanStarted()
        {
            Tracer.TraceInformation("raising CustomScanStarted event");
            CustomScanStarted?.Invoke();
            RaiseTaskListChanged();
        }

        protected void RaiseTaskListChanged()
        {
            Tracer.TraceInformation("raising TaskListChanged event");
            TaskListChanged?.Invoke();
        }

        protected void RaiseRemovableScanStarted()
        {
            Tracer.TraceInformation("raising RemovableScanStarted event");
            RemovableScanStarted?.Invoke();
            RaiseTaskListChanged();
        }

        /// <summary>
        /// TaskListChanged fires before ContextScanStarted here.
        /// </summary>
        protected void RaiseContextScanStarted()
        {
            RaiseTaskListChanged();
            Tracer.TraceInformation("raising ContextScanStarted event");
            ContextScanStarted?.Invoke();
        }

        /// <summary>
        /// These hooks are empty in this class. ApplyTemporaryProfile and OnProfileDeleted route
        /// group integrity-check and Sim profiles to them, so an override can track such tasks.
        /// </summary>
        protected virtual void AddGroupIntegrityCheckTask(ProfileBase profile)
        {
        }

        protected virtual void DeleteGroupIntegrityCheckTask(ProfileBase profile)
        {
        }

        protected virtual void AddGroupSimTask(ProfileBase profile, ProfileName profileName)
        {
        }

        protected virtual void DeleteGroupSimTask(ProfileBase profile)
        {
        }

        /// <summary>
        /// Асинхронно проверяем все Temporary задачи 
        /// </summary>
        protected void UpdateTemporaryScanTasks()
            => Task.Factory.StartNew(() =>
            {
                var temporarilyProfile = _taskManager.GetTaskInfo<ProfileEx>(ProfileName.Temporary);
                // Entries that are not ProfileEx are filtered out. The array copy gives the loop a
                // fixed list to iterate.
                ProfileEx[] profiles = [.. temporarilyProfile.profiles.ProfileExList0.OfType<ProfileEx>()];
                foreach (var profile in profiles)
                    ApplyTemporaryProfile(profile);
            });

        /// <summary>
        /// Only completed profiles reach ApplyTemporaryProfile from here. Its custom and removable
        /// branches require a running state and so skip them. Group, context, integrity-check, Sim
        /// and KEA profiles can still be added.
        /// </summary>
        private void OnProfileStateChanged(object sender, PragueMessageArgs<ProfileBase> args)
        {
            var profile = args.Message;
            if (profile.state != (uint)ProfileState.Completed)
                return;

            ApplyTemporaryProfile(profile);
        }

        /// <summary>
        /// On creation, only group tasks are applied. Other profiles are picked up through state
        /// changes or UpdateTemporaryScanTasks.
        /// </summary>
        private void OnProfileCreated(object sender, PragueMessageArgs<ProfileBase> args)
        {
            var profile = args.Message;
            if (!profile.IsGroupTask())
                return;

            ApplyTemporaryProfile(profile);
        }

        /// <summary>
        /// Profiles whose names cannot be parsed are ignored. Otherwise the name is removed from
        /// the custom set for any profile; Remove returns false when it was not there.
        /// </summary>
        private void OnProfileDeleted(object sender, PragueMessageArgs<ProfileBase> args)
        {
            var profile = args.Message;
            if (!ProfileNameConverter.TryParseNativeName(profile.name, out var profileName))
                return;

            _customScanTaskProfileNames.Remove(profile.name);
            // Temporary critical-area profiles are checked first, so such a profile is handled as
            // KEA even if it is also a group task. ApplyTemporaryProfile classifies the same way.
            if (profileName == ProfileName.CriticalAreaScan && profile.IsTemporary())
            {
                DeleteKeaTemporaryCriticalAreaScanTask(profile);
            }
            else if (profile.IsGroupTask())
            {
                if (profileName == ProfileName.CustomAreaScan)
                {
                    DeleteGroupScanTask(profile);
                }
                else if (profileName == ProfileName.IntegrityCheck_SyncScan)
                {
                    DeleteGroupIntegrityCheckTask(profile);
                }
                else if (IsSimTaskProfileName(profileName))
                {
                    DeleteGroupSimTask(profile);
                }
                else
                {
                    Tracer.TraceDebug($"skip deleting profile - {profile.name}");
                }
            }
        }

        /// <summary>
        /// Sorts a native profile into the collection it belongs to, using the parsed name,
        /// description, group flag and state. Each add method skips profiles it already holds, so
        /// repeated notifications are harmless. Unparsed names and unmatched cases only produce a
        /// debug trace.
        /// </summary>
        protected virtual void ApplyTemporaryProfile(ProfileBase profile)
        {
            var added = false;
            var state = (ProfileState)profile.state;
            if (ProfileNameConverter.TryParseNativeName(profile.name, out var profileName))
            {
                switch (profileName)
                {
                    case ProfileName.CustomAreaScan:
                    {
                        // A custom-area profile whose description equals the context-scan name is
                        // a context scan. Group tasks take priority, then context scans in any
                        // state, then running profiles that were not started locally by an admin.
                        bool isContextScan = profile.description == ProfileNameConverter.NativeNameToString(ProfileName.ContextScan);
                        if (profile.IsGroupTask())
                        {
                            AddGroupScanTask(profile);
                            added = true;
                        }
                        else if (isContextScan)
                        {
                            AddContextScanTask(profile);
                            added = true;
                        }
                        else if (!isContextScan && state.IsRunningState() && !profile.IsLocalTaskStartedByAdmin())
                        {
                            AddCustomScanTask(profile);
                            added = true;
                        }

                        break;
                    }
                    // These case guards mean that a removable profile that is not running, or an
                    // integrity-check profile that is not a group task, falls to default, which
                    // adds nothing for it.
                    case ProfileName.RemovableScan when state.IsRunningState():
                        AddRemovableScanTask(profile);
                        added = true;
                        break;
                    case ProfileName.IntegrityCheck_SyncScan when profile.IsGroupTask():
                        AddGroupIntegrityCheckTask(profile);
                        added = true;
                        break;
                    default:
                    {
                        if (profile.IsGroupTask() && IsSimTaskProfileName(profileName))
                        {
                            AddGroupSimTask(profile, profileName);
                            added = true;
                        }
                        else if (profileName == ProfileName.CriticalAreaScan && profile.IsTemporary())
                        {
                            AddKeaTemporaryCriticalAreaScanTask(profile);
                            added = true;
                        }

                        break;
                    }
                }
            }

            if (!added)
            {
                Tracer.TraceDebug($"skip adding profile - {profile.name}");
            }
        }

        /// <summary>
        /// The check and the array replacement both happen under the lock, and TaskListChanged is
        /// raised while the lock is still held.
        /// </summary>
        private void AddGroupScanTask(ProfileBase profile)
        {
            lock (_groupScansSync)
            {
                // A null array counts as no match.
                if (GroupScans?.Any(s => s.Name == profile.name) ?? false)
                {
                    Tracer.TraceInformation($"skip adding temporary profile for Group task due to task for this profile already exist {profile.name}");
                }
                else
                {
                    Tracer.TraceInformation($"add temporary profile for Group task - {profile.name}");
                    var scanTask = _scanTaskFactoryBase.CreateGroupScanTask(profile.name);
                    GroupScans = AddTaskToArray(GroupScans, scanTask);
                    RaiseTaskListChanged();
                }
            }
        }

        /// <summary>
        /// Finds the group task with the same Name and replaces GroupScans with a new array that
        /// omits it. A profile with no matching task is only traced.
        /// </summary>
        private void DeleteGroupScanTask(ProfileBase profile)
        {
            Tracer.TraceDebug($"{nameof(DeleteGroupScanTask)}: {profile.name}");
            var task = GroupScans?.FirstOrDefault((s) => s.Name == profile.name);
            if (task == null)
            {
                Tracer.TraceInformation($"skip deleting temporary profile for Group task due to task for this profile does not exists {profile.name}");
            }
            else
            {
                Tracer.TraceInformation($"delete temporary profile for Group task - {profile.name}");
                
                #pragma warning disable S2259
                Guard.IsNotNull(GroupScans, null, nameof(GroupScans));
                #pragma warning restore S2259
                
                GroupScans = DeleteTaskFromArray(GroupScans, task);
                RaiseTaskListChanged();
            }
        }

        private void AddKeaTemporaryCriticalAreaScanTask(ProfileBase profile)
        {
            // The array is read once into a local, so the lookup and the copy work on the same
            // instance.
            var keaTemporaryCriticalAreaScans = KeaTemporaryCriticalAreaScans;
            if (keaTemporaryCriticalAreaScans?.Any(s => s.Name == profile.name) ?? false)
            {
                Tracer.TraceInformation($"skip adding temporary profile for KEA CriticalAreaScan task due to task for this profile already exist {profile.name}");
            }
            else
            {
                Tracer.TraceInformation($"add temporary profile for KEA CriticalAreaScan task - {profile.name}");
                var scanTask = _scanTaskFactoryBase.CreateKeaTemporaryCriticalAreaScanTask(profile.name);
                KeaTemporaryCriticalAreaScans = AddTaskToArray(keaTemporaryCriticalAreaScans, scanTask);
                RaiseTaskListChanged();
            }
        }

        private void DeleteKeaTemporaryCriticalAreaScanTask(ProfileBase profile)
        {
            var keaTemporaryCriticalAreaScans = KeaTemporaryCriticalAreaScans;
            var task = keaTemporaryCriticalAreaScans?.FirstOrDefault((s) => s.Name == profile.name);
            if (task == null)
            {
                Tracer.TraceInformation($"skip deleting temporary profile for KEA CriticalAreaScan task due to task for this profile does not exists {profile.name}");
            }
            else
            {
                Tracer.TraceInformation($"delete temporary profile for KEA CriticalAreaScan task - {profile.name}");
                
                #pragma warning disable S2259
                Guard.IsNotNull(keaTemporaryCriticalAreaScans, null, nameof(keaTemporaryCriticalAreaScans));
                #pragma warning restore S2259
                
                KeaTemporaryCriticalAreaScans = DeleteTaskFromArray(keaTemporaryCriticalAreaScans, task);
                RaiseTaskListChanged();
            }
        }

        private void AddContextScanTask(ProfileBase profile)
        {
            if (ContextScans?.Any(s => s.Name == profile.name) ?? false)
            {
                Tracer.TraceInformation($"skip adding temporary profile for ContextScans task due to task for this profile already exist {profile.name}");
            }
            else
            {
                Tracer.TraceInformation($"add temporary profile for ContextScans task - {profile.name}");
                // The name is remembered so that GetCustomScanTasks can later rebuild it as a
                // custom-area task.
                _customScanTaskProfileNames.Add(profile.name);
                var scanTask = _scanTaskFactoryBase.CreateContextScanTask(profile.name);
                // If any existing context scan is running, all existing ones are kept and the new
                // one is appended; otherwise the array restarts with just the new task. For
                // example, [A running, B done] plus C gives [A, B, C], while [B done] plus C gives
                // [C].
                ContextScans = AddTaskToArray(ContextScans?.Any(s => s.IsRunning) == true ? ContextScans : null, scanTask);
                RaiseContextScanStarted();
            }
        }

        private void AddCustomScanTask(ProfileBase profile)
        {
            // Only the current CustomScan is compared. A profile name that was replaced by a later
            // custom scan would be created again.
            if (CustomScan?.Name == profile.name)
            {
                Tracer.TraceInformation($"skip adding temporary profile for CustomScan task due to task for this profile already exist {profile.name}");
                return;
            }

            Tracer.TraceInformation($"add temporary profile for CustomScan task - {profile.name}. Set CustomScan.");
            _customScanTaskProfileNames.Add(profile.name);
            CustomScan = _scanTaskFactoryBase.CreateCustomAreaScanTask(profile.name);
            RaiseCustomScanStarted();
        }

        /// <summary>
        /// Appends a task to the end of the array.
        /// </summary>
        protected static T[] AddTaskToArray<T>(T[] source, T taskToAdd)
        {
            // Always allocates a new array one element longer than the source, treating null as
            // empty. Null gives [x], and [a, b] gives [a, b, x]. The source array itself is left
            // unchanged.
            T[] result = new T[(source?.Length ?? 0) + 1];

            if (source != null)
                Array.Copy(source, result, source.Length);

            result[^1] = taskToAdd;
            return result;
        }

        /// <summary>
        /// Removes a task from the array.
        /// </summary>
        protected static T[] DeleteTaskFromArray<T>(T[] source, T taskToDelete) =>
            source.Where(s => !s.Equals(taskToDelete)).ToArray();

        /// <summary>
        /// Тип продукта.
        /// </summary>
        protected ProductType ProductType { get; }

        private void AddRemovableScanTask(ProfileBase profile)
        {
            // As with AddCustomScanTask, duplicates are detected only against the current
            // RemovableScan. A null from the factory leaves the property unchanged and raises no
            // events.
            if (RemovableScan?.Name == profile.name)
            {
                Tracer.TraceInformation($"skip adding temporary profile for RemovableScan task due to task for this profile already exist {profile.name}");
                return;
            }

            Tracer.TraceInformation($"add temporary profile for RemovableScan task - {profile.name}");
            var scanTask = _scanTaskFactoryBase.TryCreateRemovableScanTask(profile.name);
            if (scanTask != null)
            {
                RemovableScan = scanTask;
                RaiseRemovableScanStarted();
            }
        }

        /// <summary>
        /// Each call builds a new task and replaces any earlier one, then refreshes the task list.
        /// </summary>
        private void OnActiveDisinfectionStarted()
        {
            AdvancedDisinfection = Option.FromReference(_scanTaskFactoryBase.CreateActiveDisinfectScanTask());
            RaiseTaskListChanged();
        }

        /// <summary>
        /// Sim and CriticalAreaSim are the two names routed to the group Sim hooks.
        /// </summary>
        private bool IsSimTaskProfileName(ProfileName profileName) => profileName.In(ProfileName.Sim, ProfileName.CriticalAreaSim);

        private sealed partial class CustomScanTaskProfileNames
        {
            /// <summary>
            /// The default string comparer is used, so names are case-sensitive. Adding an existing
            /// name returns false and leaves the set unchanged.
            /// </summary>
            private readonly ISet<string> _names = new HashSet<string>();
            private readonly object _sync = new();
            private readonly ComponentTracer _tracer;

            public CustomScanTaskProfileNames(ComponentTracer tracer)
            {
                _tracer = tracer;
            }

            /// <summary>
            /// Method groups bound to _names are passed in, and CallerMemberName supplies the
            /// caller's name for the trace. Each call logs a line such as
            /// "CustomScanTaskProfileNames.Add: True. Current content: a, b."
            /// </summary>
            public bool Add(string name) => LockedAndTraced<string, bool>(_names.Add, name);
            public bool Remove(string name) => LockedAndTraced<string, bool>(_names.Remove, name);
            public bool Contains(string name) => LockedAndTraced<string, bool>(_names.Contains, name);
            public List<string> ToList() => LockedAndTraced(() => _names.ToList());

            /// <summary>
            /// Runs the action and snapshots the set's contents under the lock, then writes the
            /// trace after releasing it, so logging does not hold the lock.
            /// </summary>
            private TResult LockedAndTraced<TResult>(Func<TResult> action, [CallerMemberName] string method = null)
            {
                TResult result;
                string content;
                lock (_sync)
                {
                    result = action();
                    content = string.Join(", ", _names);
                }
                _tracer.TraceInformation($"{nameof(CustomScanTaskProfileNames)}.{method}: {result}. Current content: {content}.");
                return result;
            }

            /// <summary>
            /// The one-argument form passes the argument through, so method groups like _names.Add
            /// can be used without a closure.
            /// </summary>
            private TResult LockedAndTraced<TArg, TResult>(Func<TArg, TResult> action, TArg arg, [CallerMemberName] string method = null)
            {
                TResult result;
                string content;
                lock (_sync)
                {
                    result = action(arg);
                    content = string.Join(", ", _names);
                }
                _tracer.TraceInformation($"{nameof(CustomScanTaskProfileNames)}.{method}: {result}. Current content: {content}.");
                return result;
            }
        }
    }
