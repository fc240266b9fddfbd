/*
 * Keeps a concurrent table of A/B test control holders keyed by a settings id, and routes UI
 * statistics events to the native test controls whose holders claim the event's business
 * identifier. Registry builds a holder from a settings id, a native control and an identifier
 * filter, registers it, and returns a disposable that takes it out again. AbTestStatisticSender
 * reads a fresh snapshot of the table on each call and forwards a payload to each matching
 * holder's control, matching first by the shared prefix table and then by the holder's filter.
 * IsParticipant asks the native A/B test whether a settings struct's id takes part and yields its
 * control. The remaining namespaces declare the service contracts and enums the platform UI
 * shares.
 */
namespace NorveVia.UI.Platform.Services.AbTesting
{
    /// <summary>
    /// Holders are keyed by AbName, and a second holder with the same AbName is rejected, so at
    /// most one holder exists per settings id at any time.
    /// </summary>
    public class AbHoldersRegistry : NorveVia.UI.Platform.Services.AbTesting.IAbHoldersRegistry
    {
        /// <summary>
        /// Uses the same "AbTestStatistics" component name as the extension and sender classes
        /// below, so registration and sending logs share one trace component.
        /// </summary>
        private static readonly NorveVia.UI.Framework.Log.ComponentTracer Tracer = NorveVia.UI.Framework.Log.ComponentTracer.Get("AbTestStatistics");

        /// <summary>
        /// A concurrent map lets registration, removal and GetHolders run on different threads
        /// without an outside lock; the key is the holder's AbName as read at registration.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<uint, NorveVia.UI.Platform.Services.AbTesting.IAbControlHolder> _holders;

        public AbHoldersRegistry()
        {
            _holders = new System.Collections.Concurrent.ConcurrentDictionary<uint, NorveVia.UI.Platform.Services.AbTesting.IAbControlHolder>();
        }

        /// <summary>
        /// ConcurrentDictionary.Values returns a snapshot and ToArray copies it, so callers iterate
        /// a fixed array that later registrations or removals do not change; with no holders the
        /// result is an empty array, not null.
        /// </summary>
        public NorveVia.UI.Platform.Services.AbTesting.IAbControlHolder[] GetHolders()
        {
            return System.Linq.Enumerable.ToArray(_holders.Values);
        }

        /// <summary>
        /// TryAdd returns false on a duplicate key, which becomes InvalidOperationException and
        /// leaves the first holder in place. A null holder fails on reading AbName before anything
        /// is stored, and the trace line runs only after a successful add.
        /// </summary>
        public void RegisterHolder(NorveVia.UI.Platform.Services.AbTesting.IAbControlHolder holder)
        {
            if (!_holders.TryAdd(holder.AbName, holder))
            {
                throw new System.InvalidOperationException($"Holder with id '{holder.AbName}' already registered");
            }
            Tracer.TraceInformation($"Ab holder with name '{holder.AbName}' registered");
        }

        /// <summary>
        /// Throws InvalidOperationException when no holder has that key, so removing the same id a
        /// second time throws; the removed holder is discarded, not returned.
        /// </summary>
        public void RemoveHolder(uint abName)
        {
            if (!_holders.TryRemove(abName, out _))
            {
                throw new System.InvalidOperationException($"Holder with id '{abName}' doesnt registered");
            }
            Tracer.TraceInformation($"Ab holder with name '{abName}' removed");
        }
    }
    /// <summary>
    /// Turns registration into a scope: callers register through Registry and dispose the result to
    /// unregister.
    /// </summary>
    public static class AbHoldersRegistryExtensions
    {
        /// <summary>
        /// Checks all four arguments, with settingsId required to be above zero, builds a private
        /// holder whose AbName is settingsId, and registers it. Registration comes before the
        /// disposable is made, so if the id is taken RegisterHolder throws and the caller gets no
        /// disposable. Example: Registry(registry, 7, control, id =&gt; id == "scan") stores the
        /// holder under 7, and disposing the result calls RemoveHolder(7).
        /// </summary>
        public static System.IDisposable Registry(this NorveVia.UI.Platform.Services.AbTesting.IAbHoldersRegistry registry, uint settingsId, NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl testControl, System.Predicate<string> filter)
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(registry);
            NorveVia.UI.Framework.Guards.Guard.Argument(settingsId > 0, "Settings id must be positive");
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(testControl);
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(filter);
            var holder = new AbControlHolder(settingsId, testControl, filter);
            registry.RegisterHolder(holder);
            // The lambda captures settingsId itself, so removal targets the key that was
            // registered.
            return NorveVia.UI.Framework.Disposables.Disposable.Create(() => registry.RemoveHolder(settingsId));
        }
        /// <summary>
        /// Private, so the settable AbName and Control can be changed only inside this extension
        /// class; other code sees the read-only IAbControlHolder view.
        /// </summary>
        private class AbControlHolder : NorveVia.UI.Platform.Services.AbTesting.IAbControlHolder
        {
            /// <summary>
            /// Decides membership for identifiers that the prefix table in AbSettingsNames does not
            /// match.
            /// </summary>
            private readonly System.Predicate<string> _filter;

            internal AbControlHolder(uint abName, NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl control, System.Predicate<string> filter)
            {
                _filter = filter;
                Control = control;
                AbName = abName;
            }
            /// <summary>
            /// Setting AbName after registration would not move the registry entry, which stays
            /// under the key used by TryAdd.
            /// </summary>
            public uint AbName { get; set; }
            public NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl Control { get; set; }
            /// <summary>
            /// Passes the identifier, null or empty included, straight to the filter; an exception
            /// from the filter reaches the caller.
            /// </summary>
            public bool IsStaticticsTarget(string id) => _filter(id);
        }
    }
    /// <summary>
    /// AbName serves both as the registry key and as the key into AbSettingsNames, and Control is
    /// what receives forwarded statistics.
    /// </summary>
    public interface IAbControlHolder
    {
        NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl Control { get; }
        uint AbName { get; }
        bool IsStaticticsTarget(string id);
    }
    /// <summary>
    /// In AbHoldersRegistry, RegisterHolder throws on a duplicate AbName and RemoveHolder throws on
    /// a missing one.
    /// </summary>
    public interface IAbHoldersRegistry
    {
        void RegisterHolder(NorveVia.UI.Platform.Services.AbTesting.IAbControlHolder holder);
        void RemoveHolder(uint abName);
        NorveVia.UI.Platform.Services.AbTesting.IAbControlHolder[] GetHolders();
    }
}
namespace NorveVia.UI.Platform.Services.AbTesting
{
    /// <summary>
    /// One static prefix table per process, keyed by settings id; HasPrefix matches a business
    /// identifier against the prefixes kept for one id.
    /// </summary>
    public static class AbSettingsNames
    {
        private static readonly System.Collections.Generic.Dictionary<uint, System.Collections.Generic.IList<string>> _prefixes = new System.Collections.Generic.Dictionary<uint, System.Collections.Generic.IList<string>>();

        /// <summary>
        /// Returns false for a null, empty or whitespace id before any lookup, and false when
        /// settingsId has no entry; otherwise true if id begins with any listed prefix. StartsWith
        /// without a StringComparison compares under the current culture. Example: with prefixes
        /// "Scan." and "Ui." for id 7, HasPrefix("Ui.Main", 7) is true and HasPrefix("Main", 7) is
        /// false.
        /// </summary>
        public static bool HasPrefix(string id, uint settingsId)
        {
            return !string.IsNullOrWhiteSpace(id)
                && _prefixes.TryGetValue(settingsId, out var prefixes)
                && System.Linq.Enumerable.Any(prefixes, p => id.StartsWith(p));
        }
        private static uint GetStructSerid<T>()
            where T : NorveVia.Platform.NativeInterop.Details.EkaStruct => NorveVia.UI.Common.EkaStructId.Get<T>();
    }
    /// <summary>
    /// Helpers over the native A/B test interface that derive the settings id from a struct type.
    /// </summary>
    public static class AbTestExtensions
    {
        private static readonly NorveVia.UI.Framework.Log.ComponentTracer Tracer = NorveVia.UI.Framework.Log.ComponentTracer.Get("AbTestStatistics");

        /// <summary>
        /// Maps TSettingsType to its settings id, asks the native test whether that id takes part,
        /// and turns the result code into a bool. The zero ResultCode means taking part:
        /// testControl is then asserted non-null and true is returned. Any other code is traced and
        /// asserted to be sFalse; once the assert returns the method gives false for sFalse and
        /// other codes alike, and testControl keeps whatever the native call wrote.
        /// </summary>
        public static bool IsParticipant<TSettingsType>(this NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTest abTest, out NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl testControl)
            where TSettingsType : NorveVia.Platform.NativeInterop.Details.EkaStruct, new ()
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(abTest);
            // The id comes from EkaStructId for the struct type, the same helper
            // AbSettingsNames.GetStructSerid calls.
            uint settingsId = GetSettingsId<TSettingsType>();
            NorveVia.Platform.NativeInterop.Eka.ResultCode result = abTest.IsParticipant(settingsId, out testControl);
            // Every code except the zero value of ResultCode is handled as not taking part.
            if (result != default(NorveVia.Platform.NativeInterop.Eka.ResultCode))
            {
                Tracer.TraceInformation($"IsParticipant for {settingsId} returns {result}");
                bool isParticipantResult = result == NorveVia.Platform.NativeInterop.Eka.ResultCode.sFalse;
                NorveVia.UI.Framework.Guards.Guard.Assert(isParticipantResult, $"IsParticipant unexpected result code = {result}");
                return false;
            }
            // On the participating path the native call is expected to have filled the out
            // control.
            NorveVia.UI.Framework.Guards.Guard.IsNotNull(testControl, "test control is null");
            return true;
        }
        private static uint GetSettingsId<T>()
            where T : NorveVia.Platform.NativeInterop.Details.EkaStruct => NorveVia.UI.Common.EkaStructId.Get<T>();
    }
}
namespace NorveVia.UI.Platform.Services.AbTesting
{
    /// <summary>
    /// Forwards UI statistics events to the A/B controls whose holders match the event's business
    /// identifier, and answers whether an identifier belongs to any A/B test. Each call takes a new
    /// holder snapshot, so a holder registered later is seen by the next event.
    /// </summary>
    public class AbTestStatisticSender : NorveVia.UI.Common.Statistic.UiEventStatistics.Ab.IAbTestStatisticSender
    {
        private static readonly NorveVia.UI.Framework.Log.ComponentTracer Tracer = NorveVia.UI.Framework.Log.ComponentTracer.Get("AbTestStatistics");

        private readonly NorveVia.UI.Platform.Services.AbTesting.IAbHoldersRegistry _holders;

        /// <summary>
        /// A null registry is rejected here rather than on the first event.
        /// </summary>
        public AbTestStatisticSender(NorveVia.UI.Platform.Services.AbTesting.IAbHoldersRegistry holders)
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(holders);
            _holders = holders;
            Tracer.TraceInformation("AbTestStatisticSender is initialized");
        }
        /// <summary>
        /// All the work happens in AddStatistics.
        /// </summary>
        public void WriteEvent(NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup eventGroup, NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction eventAction, NorveVia.Platform.NativeInterop.Details.EkaStruct payload)
        {
            AddStatistics(eventGroup, eventAction, payload);
        }
        /// <summary>
        /// Returns false for a null or empty identifier without reading the registry. Otherwise it
        /// returns true when at least one holder matches by prefix or by its filter; with no
        /// holders the Length check gives false before Any runs.
        /// </summary>
        public bool IsAb(string businessId)
        {
            if (string.IsNullOrEmpty(businessId))
            {
                return false;
            }
            NorveVia.UI.Platform.Services.AbTesting.IAbControlHolder[] holders = _holders.GetHolders();
            return holders.Length != 0 && System.Linq.Enumerable.Any(holders, x => IsStaticticsTarget(x, businessId));
        }
        private void AddStatistics(NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup eventGroup, NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction eventAction, NorveVia.Platform.NativeInterop.Details.EkaStruct payload)
        {
            // The snapshot is taken once, so the loop below sees a fixed holder set even if
            // registrations change while sending.
            NorveVia.UI.Platform.Services.AbTesting.IAbControlHolder[] holders = _holders.GetHolders();
            // Only UiStatisticsDataWithId payloads are accepted, because the business identifier
            // is read from them; other types throw before any control is called. A null payload
            // also fails the pattern, and building the message then calls GetType on null, which
            // throws NullReferenceException.
            if (!(payload is NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.UiStatisticsDataWithId data))
            {
                throw new System.InvalidOperationException($"Unsupported ab event type: {payload.GetType()}");
            }
            // Unlike IsAb, there is no empty check here: a null or empty identifier is still
            // offered to each holder's filter, while the prefix test rejects it.
            string businessId = data.BusinessIdentifier;
            // Each matching holder's control gets the same group, action and payload, so one event
            // can be recorded for several tests; an exception from one control ends the loop and
            // the remaining holders are skipped.
            foreach (var holder in System.Linq.Enumerable.Where(holders, x => IsStaticticsTarget(x, businessId)))
            {
                Tracer.TraceInformation($"Going send event '{NorveVia.UI.Framework.Extensions.Objects.ObjectExtensions.Dump(payload)}' for ab test [{holder.AbName}]");
                holder.Control.AddStatistics(eventGroup, eventAction, payload);
            }
            // Logged whether or not any holder matched.
            Tracer.TraceInformation($"Ab event processing done, key: '{businessId}'");
        }
        /// <summary>
        /// Checks the shared prefix table under the holder's AbName first and calls the holder's
        /// filter only when no prefix matches, because || short-circuits. Example: for a holder
        /// with AbName 7, no prefixes kept for 7 and the filter id =&gt; id == "a", the identifier
        /// "a" matches through the filter alone.
        /// </summary>
        private bool IsStaticticsTarget(NorveVia.UI.Platform.Services.AbTesting.IAbControlHolder holder, string businessId) =>
            NorveVia.UI.Platform.Services.AbTesting.AbSettingsNames.HasPrefix(businessId, holder.AbName) || holder.IsStaticticsTarget(businessId);
    }
}
namespace NorveVia.UI.Platform.Services.AiUsage
{
    /// <summary>
    /// Typed decision on whether AI is used for a context object of type T.
    /// </summary>
    public interface IAiUsageProvider<T>
    {
        bool UseAi(T contextObject);
    }
    /// <summary>
    /// Untyped counterpart that takes any context object.
    /// </summary>
    public interface IAiUsageProvidersController
    {
        bool UseAi(object contextObject);
    }
    /// <summary>
    /// Adds an Initialized event to the controller contract; its EventHandler signature passes a
    /// sender and EventArgs.
    /// </summary>
    public interface IAiUsageProvidersControllerProxy : NorveVia.UI.Platform.Services.AiUsage.IAiUsageProvidersController
    {
        event System.EventHandler Initialized;
    }
}
namespace NorveVia.UI.Platform.Services.Alerts
{
    /// <summary>
    /// High is 0, so default(AlertSeverity) is High; Attention has the largest value, so ordering
    /// by value puts it after Low.
    /// </summary>
    public enum AlertSeverity
    {
        High = 0,
        Medium = 1,
        Low = 2,
        // The home-device-protection weak-settings alert with no flaw (set apart from Medium); no value
        // given: the next free value.
        Attention = 3,
    }
    /// <summary>
    /// State of one alert request: a result, a flag telling whether it has been set, and events
    /// raised around the user's decision and around setting the result.
    /// </summary>
    public interface IAlertContext
    {
        NorveVia.UI.Platform.Services.RequestResult RequestResult { get; }
        bool IsRequestResultSet { get; }
        event System.EventHandler UserDecidedEvent;
        event System.EventHandler RequestResultSetEvent;
        event System.EventHandler RequestResultTrySetEvent;
        void RaiseUserDecidedEvent();
        bool TrySetRequestResult(NorveVia.UI.Platform.Services.RequestResult requestResult);
    }
    /// <summary>
    /// The out modifier makes the interface covariant, so a context whose parameter is a derived
    /// PragueStruct can be used where a base parameter type is expected.
    /// </summary>
    public interface IParameterizedAlertContext<out T> : NorveVia.UI.Platform.Services.Alerts.IAlertContext
        where T : NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        T RequestParameter { get; }
    }
}
namespace NorveVia.UI.Platform.Services.Alerts.Services
{
    /// <summary>
    /// Disinfect is 0 and so the default value of this alert type.
    /// </summary>
    public enum AskObjectActionAlertType
    {
        Disinfect = 0,
        ActiveDetect = 1,
        Ods = 2,
        Antimalware = 3,
        Virus = 4,
        ProcessAction = 5,
    }
    /// <summary>
    /// Values are explicit and contiguous from 0 to 12, so reordering the members would not
    /// renumber them.
    /// </summary>
    public enum DetectGroup
    {
        Malware = 0,
        KsnDetect = 1,
        DangerousContent = 2,
        PasswordProtected = 3,
        MalwareMediumDanger = 4,
        PasswordProtectedMediumDanger = 5,
        Adware = 6,
        Pornware = 7,
        Riskware = 8,
        UnknownSoftware = 9,
        Monitoring = 10,
        Slient = 11,
        ExploitPrevention = 12,
    }
    /// <summary>
    /// Detect is the default zero value.
    /// </summary>
    public enum SwAlertType
    {
        Detect = 0,
        ExploitPrevention = 1,
    }
}
namespace NorveVia.UI.Platform.Services.ErrorReporting
{
    /// <summary>
    /// One-method service for announcing that a TroubleListItem was selected.
    /// </summary>
    public interface IReportItemSelectionService
    {
        void RaiseSelectionChanged(TroubleListItem listItem);
    }
}
namespace NorveVia.UI.Platform.Services.Interactivity
{
    /// <summary>
    /// FileOrFolder is 3, the bitwise OR of Folder 1 and File 2, so FileOrFolder.HasFlag(File) and
    /// HasFlag(Folder) both hold. VolumeBootRecord 4 takes its own bit, and Undefined 0 means that
    /// no bit is set.
    /// </summary>
    [System.Flags]
    public enum FileSystemObjectType
    {
        Undefined = 0,
        Folder = 1,
        File = 2,
        FileOrFolder = 3,
        VolumeBootRecord = 4,
    }
    /// <summary>
    /// Not a flags enum. Here File is 1 and Folder is 2, the reverse of FileSystemObjectType, so a
    /// numeric cast between the two turns File into Folder.
    /// </summary>
    public enum FileSystemPathObjectType
    {
        Unknown = 0,
        File = 1,
        Folder = 2,
        ThisPc = 3,
        Libraries = 4,
        Network = 5,
        Masked = 6,
        DeepFolder = 7,
        Boot = 8,
        RemovableMedia = 9,
        OpticalMedia = 10,
    }
    /// <summary>
    /// Results come back through callbacks rather than return values: the chosen path, or paths for
    /// the multi-select dialog, together with their path type.
    /// </summary>
    public interface IPathBrowseDialogLauncher
    {
        void ShowSaveFileOrFolderDialog(System.Windows.FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, System.Action<string, NorveVia.UI.Platform.Services.Interactivity.FileSystemPathObjectType, bool> callback);
        void ShowSelectFileOrFolderDialog(System.Windows.FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, System.Action<string, NorveVia.UI.Platform.Services.Interactivity.FileSystemPathObjectType, bool> callback);
        void ShowSelectFilesOrFoldersDialog(System.Windows.FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, System.Action<string[], NorveVia.UI.Platform.Services.Interactivity.FileSystemPathObjectType, bool> callback);
        /// <summary>
        /// Unlike the path dialogs, this one takes a title and help topic instead of selection
        /// settings, and it reports a single RegistryItem.
        /// </summary>
        void ShowSelectRegistryItemDialog(System.Windows.FrameworkElement parent, string title, string helpTopic, System.Action<NorveVia.UI.Framework.UiKit.Interactivity.RegistryItem> callback);
    }
    /// <summary>
    /// None is 0, so an unassigned value of this type reads as no error.
    /// </summary>
    public enum PathValidationError
    {
        None = 0,
        General = 1,
        Empty = 2,
        DoesNotExist = 3,
        NetworkNotAllowed = 4,
        IncorrectFormat = 5,
        ShouldBeLocalOrRemovable = 6,
        ShouldBeLocal = 7,
        ShouldBeRemovable = 8,
        ShouldBeNetwork = 9,
        IncorrectExtension = 10,
        IsTooLong = 11,
        NotAFile = 12,
        NotADirectory = 13,
        IsFullDrive = 14,
        NotUnique = 15,
        AccessDenied = 16,
    }
}
namespace NorveVia.UI.Platform.Services
{
    /// <summary>
    /// Values run from 0 to 61 with 14 skipped, then resume at 64, so casting 14, 62 or 63 gives an
    /// unnamed value. This is a different type from the FeatureUsage EventAction that the A/B
    /// sender passes on.
    /// </summary>
    public enum EventAction
    {
        Unknown = 0,
        Open = 1,
        Create = 2,
        Read = 3,
        Write = 4,
        Delete = 5,
        Rename = 6,
        ProcessStart = 7,
        ProcessStop = 8,
        ImageLoad = 9,
        ImageUnload = 10,
        Send = 11,
        Receive = 12,
        Terminate = 13,
        HiddenRegistry = 15,
        SetHook = 16,
        CodeInject = 17,
        WindowsShutDown = 18,
        KeyLogger = 19,
        SetHardLink = 20,
        Suspend = 21,
        SchedulerStart = 22,
        WMSend = 23,
        DrvStart = 24,
        ServiceStart = 25,
        ScreenShots = 26,
        SelfStart = 27,
        LLDiskAccess = 28,
        LLFSAccess = 29,
        ClipBoardAcceess = 30,
        CriticalCOMAccess = 31,
        ADSAccess = 32,
        DirectMemAccess = 33,
        ReadProcMem = 34,
        SetDbgPrivilege = 35,
        ChangeObjPrivilege = 36,
        UseBrowserCL = 37,
        UseBrowserAPI = 38,
        UseDNS = 39,
        AddAppToGr = 40,
        RegistrySave = 41,
        PrtStgAccess = 42,
        NetworkAccess = 43,
        UseBITS = 44,
        ShellWindowsAcceess = 45,
        UserAccountAccess = 46,
        AppGrChanged = 47,
        OlePortAccess = 48,
        CreateKnownDlls = 49,
        DuplicateHandle = 50,
        SuspProcessInteraction = 51,
        Winspool = 52,
        DeleteService = 53,
        StartService = 54,
        ControlService = 55,
        ChangeServiceConfig = 56,
        OpenService = 57,
        ReadOpenService = 58,
        CreateService = 59,
        AttachThreadInput = 60,
        VMOperation = 61,
        OpenVideoCamera = 64,
        OpenAudioDevice = 65,
        FailSafeMode = 66,
        // Named by the unclassified HIPS alert; not pinned by the code: the next free values.
        SetValue = 67,
        DeleteValue = 68,
        MetoRemoteThread = 69,
        OpenFileInDissallowedMode = 70,
        Debug = 71,
    }
    public interface IAutotestEnvironment
    {
        bool IsAutotestEnvironmentActive { get; }
    }
    /// <summary>
    /// Documents folder path and localization string, both exposed as plain strings.
    /// </summary>
    public interface IDocumentsEnvironment
    {
        string DocumentsFolder { get; }
        string Localization { get; }
    }
    public interface IFreeProductDetector
    {
        bool IsFree { get; }
    }
    /// <summary>
    /// Disposable, so whoever creates a dispatcher is responsible for disposing it; each call
    /// passes the notification struct, the native IPM content and the balloon options together.
    /// </summary>
    public interface INotificationDispatcher : System.IDisposable
    {
        void ProcessNotification(NorveVia.Platform.NativeInterop.Details.EkaStruct notification, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface ipmContent, NorveVia.UI.Framework.Eka.Notifications.BalloonOptions options);
    }
    /// <summary>
    /// FeatureFlagsChanged is a plain Action, so handlers get no sender or arguments and have to
    /// read the properties again to see the new values.
    /// </summary>
    public interface IPlatformFeatureFlagsProvider : NorveVia.UI.Core.ICoreFeatureFlagsProvider
    {
        event System.Action FeatureFlagsChanged;
        bool IsAiUsageDisplayEnabled { get; }
    }
    public interface IProductEnvironment
    {
        bool IsRelease { get; }
        bool IsBeta { get; }
        bool IsOnboardingEnabled { get; }
        bool IsKsdeAvailable { get; }
    }
    /// <summary>
    /// Several boolean views of the protection level plus one change event; the interface does not
    /// bind the flags to one another.
    /// </summary>
    public interface IProtectionLevelProvider
    {
        bool IsFullFunctionality { get; }
        bool IsDowngradeMode { get; }
        bool IsLimitedFunctionality { get; }
        bool NoFeatures { get; }
        bool IsSaasFree { get; }
        bool IsInLimitedState { get; }
        event System.EventHandler ProtectionLevelChanged;
    }
    /// <summary>
    /// The commands return void, so their outcome is visible only through the query methods or the
    /// two change events.
    /// </summary>
    public interface IProtectionManager
    {
        bool IsProtectionEnabled();
        bool IsSelfProtectionEnabled();
        void EnableProtection();
        bool IsProtectionStarting();
        bool IsProtectionRunning();
        void EnableSelfProtection();
        void EnableAutoRun();
        void ResumeProtection();
        event System.EventHandler ProtectionChanged;
        event System.EventHandler SelfDefenceChanged;
    }
    /// <summary>
    /// Values fall in separate numeric bands (0–9, 33–63, 65–77, 97–104, 129–135, 256, 512 and 513
    /// onward) with gaps inside some of them, and SomeSkipped is the only negative value. The type
    /// has no Flags attribute, so 256 and 512 are single states rather than bits to combine.
    /// </summary>
    public enum ProductState
    {
        AllOk = 0,
        ProductHasUnreadNews = 1,
        ProductNotAutoRun = 2,
        ProductAdminPolicy = 3,
        ProductNotProtected = 4,
        TasksDisabledByPolicy = 5,
        ProductIsBeta = 6,
        ProductNeedRestart = 7,
        ProductNoEula = 8,
        NewVersionAvailable = 9,
        LicenseIsTrial = 33,
        LicenseNotificationWarning = 34,
        GracePeriod = 36,
        DowngradeMode = 37,
        LicenseExpired = 38,
        TrialExpired = 39,
        LicenseBlocked = 40,
        NoLicense = 41,
        LicenseInvalid = 42,
        LicenseLimited = 43,
        LicenseNotificationCritical = 44,
        SubscriptionUpdateFailed = 45,
        WaitPreinstalledCodeActivationCritical = 46,
        SubscriptionSuspended = 47,
        WaitReservedActivationCritical = 48,
        ReservedActivationProblem = 49,
        InvalidReservedCode = 50,
        WaitReservedActivationInfo = 51,
        LicenseNotificationInfo = 52,
        WaitPreinstalledCodeActivationInfo = 53,
        PreinstalledCodeActivationProblem = 54,
        PreinstalledCodeIsAvailable = 55,
        KeyExpiredHasReserved = 56,
        KeyFree = 57,
        WaitFreeCodeActivationCritical = 58,
        FreeCodeActivationProblem = 59,
        LicenseObsolete = 60,
        LicenseModificationExpected = 61,
        ReactivationExpected = 62,
        ReactivationInProgress = 63,
        FirewallBlockAll = 65,
        TasksNotRunning = 67,
        TasksDisabled = 68,
        TasksMalfunction = 69,
        ProtectionNotRunning = 70,
        ProtectionDisabled = 71,
        ProtectionSafeMode = 72,
        ProtectionNotInstalled = 73,
        HighRiskTasksNotRunning = 74,
        HighRiskTasksDisabled = 75,
        NotImportantTasksDisabled = 76,
        NotDefaultSecurityApplication = 77,
        UpdateNotAuto = 97,
        SomeBasesNeedUpdate = 98,
        BasesVeryOldGrace = 99,
        BasesVeryOld = 100,
        BasesOldGrace = 101,
        BasesOld = 102,
        UpdateNeedReboot = 103,
        BasesCorrupted = 104,
        AntiSpamNeedTraining = 129,
        ThreatsNeedReboot = 130,
        ThreatsMalwareUntreated = 131,
        ThreatsRiskwareUntreated = 132,
        ThreatsSuspiciousUntreated = 133,
        ThreatsAdwareUntreated = 134,
        ThreatsPackedUntreated = 135,
        UpdateNeedConfirmation = 256,
        CriticalUpdateNeedConfirmation = 512,
        SomeSkipped = -1,
        ActiveCurrentVersion = 513,
        ActiveKeyAvailableActiveSubscriptionAvailable = 514,
        ActiveKeyAvailableActiveSubscriptionChurned = 515,
        ActiveKeyAvailableActiveSubscriptionPurchased = 516,
        ActiveKeyAvailableActiveSubscriptionWithoutASS = 517,
        ActiveKeyBlacklisted = 518,
        ActiveKeyInGpGracePeriod = 519,
        ActiveKeyWithSubscriptionBlacklisted = 520,
        ActiveKeyWithoutSubscriptionBlackListed = 521,
        ActiveMajorVersion = 522,
        ActivePreviousVersion = 523,
        ActiveSubscriptionAvailable = 524,
        ActiveUpgradeableVersion = 525,
        BaseKeyBlacklisted = 526,
        BaseKeyExpiredActiveKeyAvailable = 527,
        BaseKeyExpiredActiveKeyNoSubscription = 528,
        BaseKeyExpiredActiveKeyProhibited = 529,
        BaseKeyInactiveKeyBlacklisted = 530,
        CantCheckSubscriptionServiceCertificate = 531,
        DefaultState = 532,
        DoubledProtection = 533,
        IncompatibleCertificates = 534,
        IncorrectSubscriptionServiceCertificate = 535,
        KeyWithoutSubscription = 536,
        LicenseAbsent = 537,
        LicenseInvalidByKeyError = 538,
        MajorIssueGracePeriod = 539,
        MinorIssueGracePeriod = 540,
        NoIssueGracePeriod = 541,
        NonSubscriptionServiceCertificateDataSingle = 542,
        NonSubscriptionServiceCertificateExpired = 543,
        NonSubscriptionServiceCertificateIncorrect = 544,
        NonSubscriptionServiceCertificateLifetime = 545,
        NonSubscriptionServiceCertificateNotAvailable = 546,
        NonSubscriptionServiceCertificateNotVerified = 547,
        NonSubscriptionServiceCertificateNotYetStarted = 548,
        NonSubscriptionServiceCertificateProblem = 549,
        NonSubscriptionServiceCertificateRevoked = 550,
        NonSubscriptionServiceCertificateRevokedHardly = 551,
        NonSubscriptionServiceCertificateRevokedSoftly = 552,
        OsVersionNotSupported = 553,
        ProtectionOverInet = 554,
        SoftInvalidKey = 555,
        SoftInvalidKeyMarketing = 556,
        SubscriptionBlacklisted = 557,
        SubscriptionChurned = 558,
        SubscriptionExpired = 559,
        SubscriptionServiceCertificateExpired = 560,
        SubscriptionServiceCertificateNotAvailable = 561,
        SubscriptionServiceCertificateNotYetStarted = 562,
        SubscriptionServiceCertificateRevoked = 563,
        SubscriptionServiceCertificateRevokedHardly = 564,
        SubscriptionServiceCertificateRevokedSoftly = 565,
        // States 020's ProductStateExtension maps to displayed licence states; no file gives a value:
        // the next free values, in name order.
        ACTIVE_SUBSCRIPTION = 566,
        ActivateIsNotPossible = 567,
        ActivateProblems = 568,
        LicenseAlmostExpired = 569,
        LicenseProblems = 570,
        NoSubscription = 571,
        NoSubscriptionLowPriority = 572,
        STATE_AMPLITUDE_TRIAL = 573,
        STATE_EXTENDED_TRIAL = 574,
        STATE_FREE = 575,
        STATE_ONEDAYTRAIL = 576,
        STATE_PAID = 577,
        STATE_SIMPLE_ND_AU_TRY = 578,
        STATE_SIMPLE_REV_TRY = 579,
        SubscriptionBlocked = 580,
        SubscriptionDowngradeMode = 581,
        SubscriptionGracePeriod = 582,
        SubscriptionInit = 583,
        SubscriptionLimited = 584,
        SubscriptionProblems = 585,
        SubscriptionUpdateRequired = 586,
        // The licence commands offer the subscription update only while this state is not set; no
        // file gives a value: the next free value.
        Activated = 587,
    }
    /// <summary>
    /// Update permission together with a change event.
    /// </summary>
    public interface IUpdateAvailabilityProvider
    {
        bool IsUpdateAllowed { get; }
        event System.EventHandler UpdaterLevelChanged;
    }
    /// <summary>
    /// Start's initiator defaults to ScanTaskManager, which is 1001. C# default argument values are
    /// compiled into each call site, so a changed default reaches a caller only after that caller
    /// is rebuilt.
    /// </summary>
    public interface IUpdaterTask
    {
        void Start(NorveVia.UI.Platform.Services.RequestInitiatorType initiator = NorveVia.UI.Platform.Services.RequestInitiatorType.ScanTaskManager);
        bool IsUpdateAllowed { get; }
    }
    /// <summary>
    /// The underlying type is uint, and the low range from 0 to 9 is kept numerically apart from
    /// the range that starts at 1001.
    /// </summary>
    public enum RequestInitiatorType : uint
    {
        Unknown = 0,
        User = 1,
        Product = 2,
        Console = 3,
        Admin = 4,
        ServiceManager = 5,
        TaskManager = 6,
        Scheduler = 7,
        TaskItself = 8,
        // The product itself on the system's behalf (the licence commands' update start); no file
        // gives a value: the next free value of the low range.
        System = 9,
        ScanTaskManager = 1001,
        Onboarding = 1002,
        // The total scan's own start and stop of a scan task; no file gives a value: the next free
        // value of the UI range.
        TotalScanGui = 1003,
    }
    /// <summary>
    /// Decided is 0, so a field of this type that was never assigned reads as Decided.
    /// </summary>
    public enum RequestResult
    {
        Decided = 0,
        Cancelled = 1,
        Timeout = 2,
        Abandoned = 3,
        NoDeciders = 4,
        Postponed = 5,
    }
}
namespace NorveVia.UI.Platform.Services.Licensing
{
    public interface IInternalLicenseStateProvider
    {
        bool IsSoftCancelledSubscription { get; }
    }
}
namespace NorveVia.UI.Platform.Services.NotificationCenter
{
    /// <summary>
    /// The current notification groups are exposed as an array, with an OnChanged event alongside.
    /// </summary>
    public interface IUiNotificationsProvider
    {
        NotificationGroup[] Notifications { get; }
        event System.EventHandler OnChanged;
    }
}
namespace NorveVia.UI.Platform.Services.Password
{
    /// <summary>
    /// Both methods default mode to (SecureDesktopRequestMode)1, a cast of the raw number. The
    /// reason parameter is named reason in the synchronous method and action in the asynchronous
    /// one, which matters to callers that pass it by name.
    /// </summary>
    public interface IPasswordAllowanceChecker
    {
        bool CheckActionAllowed(NorveVia.Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopRequestReason reason, NorveVia.Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopRequestMode mode = (NorveVia.Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopRequestMode)1);
        System.Threading.Tasks.Task<bool> CheckActionAllowedAsync(NorveVia.Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopRequestReason action, NorveVia.Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopRequestMode mode = (NorveVia.Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopRequestMode)1);
    }
}
namespace NorveVia.UI.Platform.Services.Proxy
{
    public interface IProxyCredentialsViewLauncher
    {
        void ShowCredentialsDialog(ProxyCredentialsRequest proxyCredentialsRequest);
    }
}
namespace NorveVia.UI.Platform.Services.Reports
{
    /// <summary>
    /// Covariant in TEvent, so a reader of derived events can stand in for a reader of base events;
    /// Read takes a start time and a cancellation token.
    /// </summary>
    public interface IEventReader<out TEvent>
    {
        System.Collections.Generic.IEnumerable<TEvent> Read(System.DateTime from, System.Threading.CancellationToken cancellationToken);
    }
    /// <summary>
    /// Values 0 to 57 skip 36, and the Avs members sit in separate high ranges. Several names
    /// repeat EventAction members with other numbers (Winspool is 44 here and 52 there), so
    /// converting between the two enums by number does not keep names.
    /// </summary>
    public enum ObjectType
    {
        ObjTypeUnknown = 0,
        File = 1,
        Directory = 2,
        RegKey = 3,
        RegValue = 4,
        Process = 5,
        Thread = 6,
        Module = 7,
        LogSector = 8,
        PhysSector = 9,
        Memory = 10,
        MailMessage = 11,
        MailAttach = 12,
        URL = 13,
        Script = 14,
        Port = 15,
        Connection = 16,
        Packet = 17,
        DialingString = 18,
        DetectName = 19,
        LogicalDisk = 20,
        Device = 21,
        Volume = 22,
        String = 23,
        RegRoot = 24,
        Task = 25,
        Network = 26,
        UNC = 27,
        NetworkAddress = 28,
        FirewallLog = 29,
        NetArpChangeInfo = 30,
        Driver = 31,
        UserName = 32,
        PagerData = 33,
        HipsAppGroup = 34,
        ContactId = 35,
        Keywords = 37,
        PersonalInfo = 38,
        MsgText = 39,
        SubjText = 40,
        ComObj = 41,
        Priv = 42,
        DoNothing = 43,
        Winspool = 44,
        DeleteService = 45,
        StartService = 46,
        ControlService = 47,
        ChangeServiceConfig = 48,
        OpenService = 49,
        ReadOpenService = 50,
        CreateService = 51,
        AttachThreadInput = 52,
        Vector = 53,
        ProcessDump = 54,
        BSODDump = 55,
        ProductTrace = 56,
        VMOperation = 57,
        AvsLogSector = 8193,
        AvsPhysSector = 8194,
        AvsMemory = 12289,
        AvsMail = 24576,
        AvsMailMessage = 24577,
        AvsMailBody = 24578,
        AvsMailAttach = 24579,
        AvsRunProcess = 20481,
        AvsRunModule = 20482,
        AvsStartup = 65537,
        AvsNetwork = 65539,
        AvsPhoneNumber = 65540,
        AvsDevice = 65541,
        AvsUrl = 65542,
        AvsRegion = 65545,
    }
    /// <summary>
    /// Day is 0 and so the default period.
    /// </summary>
    public enum ReportPeriod
    {
        Day = 0,
        Week = 1,
        Month = 2,
        All = 3,
        // Named by the navigators' report defaults; no value is given anywhere: the next free ones.
        LatestReports = 4,
        CurrentInstallMonth = 5,
        // Named by the Kes integrity-monitoring cards' reports; no value is given anywhere: the next free one.
        LastTwelveMonth = 6,
    }
}
