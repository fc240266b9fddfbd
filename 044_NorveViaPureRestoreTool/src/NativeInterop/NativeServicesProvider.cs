// Stand-in for the native host's interop layer: the restore tool's native host opens its services
// from config.xml and hands them out here. That host can't be had, so each Create* gives a plain
// object that lets the tool's code run: the environment expands the variables that config.xml
// holds (one element of its root per variable), the tracer writes to System.Diagnostics.Trace while
// traces are enabled, the message dispatcher delivers no message, the task manager holds no profile
// and the service locators hold no native service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Framework.Eka.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Pure.RestoreTool.NativeInterop
{
    public sealed class NativeServicesProvider
    {
        private readonly string _configPath;

        public NativeServicesProvider(string configPath, bool enableTraces)
        {
            _configPath = configPath ?? throw new ArgumentNullException(nameof(configPath));
            EnableTraces = enableTraces;
        }

        public bool EnableTraces { get; }

        public IServiceLocator CreateServiceLocator() => new ServiceLocator(_configPath);

        public IRemoteServiceLocator CreateRemoteServiceLocator() => new ServiceLocator(_configPath);

        public ITaskManager CreateTaskManager() => new TaskManager();

        /// <summary>
        /// config.xml ships beside the tool: a relative path is taken from the tool's folder, as
        /// SetWorkingDirectoryBootstrapper takes the tool's relative paths.
        /// </summary>
        public IEnvironment CreateEnvironment() =>
            new Environment(XDocument.Load(Path.Combine(Path.GetDirectoryName(typeof(NativeServicesProvider).Assembly.Location), _configPath))
                .Root.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value));

        public IPragueMessageDispatcher CreatePragueMessageDispatcher() => new PragueMessageDispatcher();

        public IEkaTracer CreateTracer() => new Tracer(EnableTraces ? EkaTraceLevel.Max : EkaTraceLevel.None);

        /// <summary>
        /// Expands %name% by the value of config.xml's element of that name; a name that the file
        /// does not hold stays as written.
        /// </summary>
        private sealed class Environment : IEnvironment
        {
            private readonly IReadOnlyDictionary<string, string> _variables;

            public Environment(IReadOnlyDictionary<string, string> variables) => _variables = variables;

            public string ExpandEnvironmentString(string stringForExpand) =>
                Regex.Replace(stringForExpand, "%([^%]+)%", m => _variables.TryGetValue(m.Groups[1].Value, out string value) ? value : m.Value);
        }

        private sealed class Tracer : IEkaTracer
        {
            private readonly EkaTraceLevel _maxTraceLevel;

            public Tracer(EkaTraceLevel maxTraceLevel) => _maxTraceLevel = maxTraceLevel;

            public EkaTraceLevel GetMaxTraceLevel() => _maxTraceLevel;

            public void Trace(EkaTraceLevel level, string message)
            {
                if (level != EkaTraceLevel.None && level <= _maxTraceLevel)
                    System.Diagnostics.Trace.WriteLine(message, level.ToString());
            }

            public void Flush() => System.Diagnostics.Trace.Flush();
        }

        private sealed class PragueMessageDispatcher : IPragueMessageDispatcher
        {
            public event EventHandler<PragueMessageArgs> MessageReceived
            {
                add { }
                remove { }
            }

            public void RegisterClient()
            {
            }

            public void Unregister()
            {
            }
        }

        private sealed class ServiceLocator : IRemoteServiceLocator
        {
            private readonly string _configPath;

            public ServiceLocator(string configPath) => _configPath = configPath;

            public T QueryInterface<T>() => this is T self ? self : default;

            public T GetInterface<T>() where T : IUnknownInterface => (T)GetInterface(typeof(T));

            public T GetInterface<T>(uint serviceKey) where T : IUnknownInterface => (T)GetInterface(typeof(T), serviceKey);

            public bool IsAvailable<T>() where T : IUnknownInterface => false;

            public bool IsAvailable<T>(uint serviceKey) where T : IUnknownInterface => false;

            public object GetInterface(Type serviceInterface) => GetInterface(serviceInterface, 0u);

            public object GetInterface(Type serviceInterface, uint serviceKey) =>
                throw new NotSupportedException($"The native service {serviceInterface.Name} of the restore tool's host (configured by '{_configPath}') is not present.");

            public bool IsAvailable(Type serviceInterface) => false;

            public bool IsAvailable(Type serviceInterface, uint serviceKey) => false;
        }

        /// <summary>
        /// Holds no profile: queries find none, requests are refused.
        /// </summary>
        private sealed class TaskManager : ITaskManager
        {
            public T GetProfileInfo<T>(ProfileName profile, string profileName) where T : PragueStruct, new() => null;

            public T GetProfileInfo<T>(ProfileName profile) where T : PragueStruct, new() => null;

            public bool TryGetProfileInfo<T>(ProfileName profile, string profileName, out T profileInfo, out ProfileErrorResult profileErrorResult) where T : PragueStruct, new()
            {
                profileInfo = null;
                profileErrorResult = default;
                return false;
            }

            public PragueErrorCode SetProfileInfo<T>(ProfileName profile, string profileName, T info) where T : PragueStruct => PragueErrorCode.NotOk;

            public PragueErrorCode SetProfileInfo<T>(ProfileName profile, T info) where T : PragueStruct => PragueErrorCode.NotOk;

            public PragueErrorCode SetProfileInfoSync<T>(ProfileName profile, T info) where T : PragueStruct => PragueErrorCode.NotOk;

            public bool IsProfileEnabled(ProfileName profile) => false;

            public PragueErrorCode EnableProfile(ProfileName profile, bool state) => PragueErrorCode.NotOk;

            public bool IsProfileExist(ProfileName profile) => false;

            public PragueErrorCode SetProfileState(string profileName, TaskRequestState state, DelayFlags flags) => PragueErrorCode.NotOk;

            public PragueErrorCode SetProfileState(ProfileName profile, TaskRequestState state, uint delay) => PragueErrorCode.NotOk;

            public PragueErrorCode SetProfileState(ProfileName profile, TaskRequestState state) => PragueErrorCode.NotOk;

            public T GetTaskInfo<T>(ProfileName profile) where T : PragueStruct, new() => null;

            public bool TryGetTaskInfo<T>(uint taskId, out T taskInfo) where T : PragueStruct, new()
            {
                taskInfo = null;
                return false;
            }

            public void MergeSettingsWithLevel<T>(ProfileName profile, SettingsSecurityLevel securityLevel, T settingsForMerge) where T : PragueStruct
            {
            }

            public T GetResetLevelSettings<T>(ProfileName profile) where T : PragueStruct, new() => null;

            public PragueErrorCode TryAskAction<T>(T t, ProfileName profile, AskActions actionId) where T : PragueStruct => PragueErrorCode.NotOk;

            public PragueErrorCode TryAskAction<T>(T t, uint taksId, AskActions actionId) where T : PragueStruct => PragueErrorCode.NotOk;

            public T SendSystemMessage<T>(PragueMessageClass messageClass, PragueMessageIdentifier messageId, T info) where T : PragueStruct => null;

            public bool RestartOs() => false;

            public T CloneToPermanentProfile<T>(ProfileName profile) where T : PragueStruct, new() => null;

            public T CloneToTemporaryProfile<T>(ProfileName profile) where T : PragueStruct, new() => null;

            public void DeleteProfile(string profileName)
            {
            }

            public void Exit(CloseRequestCause cause)
            {
            }

            public bool TrySetProfileState(string profileName, TaskRequestState state, DelayFlags flags, out PragueErrorCode pragueError)
            {
                pragueError = PragueErrorCode.NotOk;
                return false;
            }
        }
    }
}
