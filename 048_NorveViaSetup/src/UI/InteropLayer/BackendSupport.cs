/*
 * Turns the UI's IBackendSupport calls into late-bound calls on a backend host object, which is
 * passed in as a plain object and invoked by name with InvokeMember. Every call is wrapped in a
 * lambda and handed through Run to the action queue. That queue is drained by
 * ProcessCallbacksInCurrentThread and stopped by StopProcessQueue or OnMainWindowClosed. Values
 * come back through a by-ref last argument instead of a return value: GetProp appends a
 * placeholder, marks it by-ref and reads it after the call. ObjectMapper converts settings between
 * the UI and interop types in both directions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Settings;
using NorveVia.Setup.UI.InteropLayer.Threading;

namespace NorveVia.Setup.UI.InteropLayer
{
    internal class BackendSupport : IBackendSupport
    {
        private readonly object _backendHost;
        private readonly OneThreadActionQueue _actionQueue = new OneThreadActionQueue();
        readonly ObjectMapper _mapper = new ObjectMapper();

        public BackendSupport(object backendHost)
        {
            _backendHost = backendHost ?? throw new ArgumentNullException(nameof(backendHost));
        }

        public void OnActionSubmit(string pageId, string action)
        {
            InvokeOnBackend("OnActionSubmit", pageId, action);
        }

        public void OnMainWindowClosed()
        {
            // The close notice goes through the same queue, so it is submitted before the queue is
            // stopped.
            InvokeOnBackend("OnMainWindowClosed");
            StopProcessQueue();
        }

        public void ProcessCallbacksInCurrentThread() => _actionQueue.ProcessQueueInCurrentThread();
        public void StopProcessQueue() => _actionQueue.Stop();

        public string Localize(string key)
        {
            return this.Localize(key, null);
        }

        public string Localize(string key, IDictionary<string, string> parameters)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            // A null dictionary becomes an empty array, so the backend always receives a parameter
            // list. With key "k" and {"n":"5"}, the call's arguments are ["k", [n=5], ""], where
            // the empty string is the result slot.
            var locParams = parameters?.Select(p => new LocParameter() { Name = p.Key, Value = p.Value }).ToArray() ?? new LocParameter[] { };
            return GetStringProp("Localize", key, locParams);
        }

        public IEnumerable<string> GetResourcesPaths() => new[] { GetStringProp("GetImageLocalizationResourcesPath") };

        public EulaSettings GetEulaSettings() => GetSettings<EulaSettings, InteropLayer.Settings.EulaSettings>("GetEulaSettings");
        public void UpdateEulaSettings(EulaSettings settings) => UpdateSettings<EulaSettings, InteropLayer.Settings.EulaSettings>("SetEulaSettings", settings);

        public TfuOptionalWelcomeSettings GetTfuOptionalWelcomeSettings() => GetSettings<TfuOptionalWelcomeSettings, InteropLayer.Settings.TfuOptionalWelcomeSettings>("GetTfuOptionalWelcomeSettings");
        public void UpdateTfuOptionalWelcomeSettings(TfuOptionalWelcomeSettings settings) => UpdateSettings<TfuOptionalWelcomeSettings, InteropLayer.Settings.TfuOptionalWelcomeSettings>("SetTfuOptionalWelcomeSettings", settings);

        public InstallConfirmCancelSettings GetInstallConfirmCancelSettings() => GetSettings<InstallConfirmCancelSettings, InteropLayer.Settings.InstallConfirmCancelSettings>("GetInstallConfirmCancelSettings");
        public void UpdateInstallConfirmCancelSettings(InstallConfirmCancelSettings settings) => UpdateSettings<InstallConfirmCancelSettings, InteropLayer.Settings.InstallConfirmCancelSettings>("SetInstallConfirmCancelSettings", settings);

        public YandexBrowserSettings GetYandexBrowserSettings() => GetSettings<YandexBrowserSettings, InteropLayer.Settings.YandexBrowserSettings>("GetYandexBrowserSettings");

        public void UpdateYandexBrowserSettings(YandexBrowserSettings settings) => UpdateSettings<YandexBrowserSettings, InteropLayer.Settings.YandexBrowserSettings>("SetYandexBrowserSettings", settings);

        public bool IsUseNewVersion() => GetProp<bool>("IsUseNewVersion");

        public void SetUseNewVersion(bool isUseNewVersion) => InvokeOnBackend("SetUseNewVersion", isUseNewVersion);

        public bool IsKsnAgree() => GetProp<bool>("IsKsnAgree");
        public void SetKsnAgree(bool isKsnAgree) => InvokeOnBackend("SetKsnAgree", isKsnAgree);

        public bool IsAgreeToInstallZALSALIO() => GetProp<bool>("IsAgreeToInstallZALSALIO");
        public void SetAgreeToInstallZALSALIO(bool isAgreeToInstallZALSALIO) => InvokeOnBackend("SetAgreeToInstallZALSALIO", isAgreeToInstallZALSALIO);

        public int GetZennonixKind() => GetProp<int>("GetZennonixKind");
        public void SetZennonixKind(int zennonixKind) => InvokeOnBackend("SetZennonixKind", zennonixKind);

        public bool IsAgreeToInstallKsdeBundle() => GetProp<bool>("IsAgreeToInstallKsdeBundle");
        public void SetAgreeToInstallKsdeBundle(bool isAgreeToInstallKsde) => InvokeOnBackend("SetAgreeToInstallKsdeBundle", isAgreeToInstallKsde);

        public string GetLangName() => GetStringProp("GetLangName");
        public void SetLangName(string name) => InvokeOnBackend("SetLangName", name);
        public string GetFullLangName(string shortLangName) => GetStringProp("ConvertLangNameToDisplayLangName", shortLangName);
        /// <summary>
        /// Arrays and strings have no parameterless constructor, so these pass an explicit empty
        /// placeholder to the three-argument GetProp.
        /// </summary>
        public string[] GetLangList() => GetProp<string[]>("GetLangList", new string[0], null);

        public bool IsGdpr() => GetProp<bool>("IsGdpr");
        public bool IsMui() => GetProp<bool>("IsMui");

        public IDictionary<WpfModelDataId, object> GetWpfPageModel()
        {
            // Keys are cast to WpfModelDataId, and ToDictionary throws if the backend returns the
            // same key twice.
            var model = GetProp<MapPair[]>("GetPageModel", new MapPair[0], null).ToDictionary(pair => (WpfModelDataId)pair.Key, pair => pair.Value);

            if (model.Keys.Contains(WpfModelDataId.IncompatibleSoft))
            {
                object incompatibleSoftware = model[WpfModelDataId.IncompatibleSoft];
                // GetInfos fills its only argument by reference; the empty array only gives that
                // slot its starting value and type before it is read back and cast.
                var getInfosArgs = new object[] { new ProgramIncompatibleInfo[0] };
                var getInfosModifiers = new ParameterModifier(1);
                getInfosModifiers[0] = true;
                InvokeOnDispIface(incompatibleSoftware, "GetInfos", getInfosArgs, new[] { getInfosModifiers });
                ProgramIncompatibleInfo[] infos = (ProgramIncompatibleInfo[])getInfosArgs[0];

                // The raw dispatch object is replaced in the model by an
                // IncompatibleSoftwareInfo[], so consumers of this key see the converted array.
                model[WpfModelDataId.IncompatibleSoft] = infos.Select(soft => new IncompatibleSoftwareInfo()
                {
                    ApplicationId = soft.AlienId,
                    ApplicationName = soft.ProductTitle,
                    CanBeRemovedAutomaticaly = soft.IsAutoRemovable
                }).ToArray();
            }

            return model;
        }

        public bool IsDaldarioVeriSign(string path)
        {
            if (path == null)
                throw new ArgumentNullException(nameof(path));

            return GetProp<bool>("IsDaldarioVeriSign", path);
        }

        public InstallationProductTypeId GetProductType() => (InstallationProductTypeId)GetProp<int>("GetProductType");       

        public void TraceEvent(TraceEventType eventType, string message)
        {
            // The log entry carries the caller's managed thread id, taken before the call is
            // queued.
            var args = new LogEventEntry()
            {
                Level = (int)ConvertLogLevel(eventType),
                ThreadId = Thread.CurrentThread.ManagedThreadId,
                Message = message
            };
            InvokeOnBackend("LogEvent", args);
        }

        IntPtr IBackendSupport.WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            IntPtr lResult = IntPtr.Zero;
            // handled and lResult are the last two slots and both are marked by-ref, so the
            // backend can write them. After the call, handled is read from index 4 and the result
            // from index 5, which is converted through Int32 into an IntPtr.
            var args = new object[] { hwnd, msg, wParam, lParam, handled, lResult };
            var modifiers = new ParameterModifier(args.Length);
            modifiers[args.Length - 1] = true;
            modifiers[args.Length - 2] = true;

            InvokeOnBackend("WndProc", args, new ParameterModifier[] { modifiers });
            handled = (bool)args[args.Length - 2];
            return new IntPtr(System.Convert.ToInt32(args[args.Length - 1]));
        }

        public bool ShouldSkipLoadTestFacade() => GetProp<bool>("ShouldSkipLoadTestFacade");

        public string GetTestFacadeInfoRegistryPath() => GetStringProp("GetTestFacadeInfoRegistryPath");

        public void WriteDump()
        {
            this.TraceEvent(TraceEventType.Warning, "Start writing dump");
            NativeMethods.SetupUiExe.WriteUiProcDump();
            this.TraceEvent(TraceEventType.Warning, "Finish writing dump");
        }

        /// <summary>
        /// Critical, Error, Warning, Information and Verbose map to their EventLevel namesakes;
        /// Start, Stop, Suspend, Resume and Transfer fall through to Information.
        /// </summary>
        private EventLevel ConvertLogLevel(TraceEventType eventType)
        {
            switch (eventType)
            {
                case TraceEventType.Critical:
                    return EventLevel.Critical;
                case TraceEventType.Error:
                    return EventLevel.Error;
                case TraceEventType.Warning:
                    return EventLevel.Warning;
                case TraceEventType.Information:
                    return EventLevel.Information;
                case TraceEventType.Verbose:
                    return EventLevel.Verbose;
            }
            return EventLevel.Information;
        }

        private void InvokeOnDispIface(object dispIface, string method, object[] callArgs, ParameterModifier[] parameterModifiers)
        {
            // The object cast makes the lambda a Func<object>, so the Run<TResult> overload is
            // used. The returned value is discarded because results travel back in callArgs.
            Run(() => (object)dispIface.GetType().InvokeMember(
                     method, BindingFlags.InvokeMethod, null, dispIface, callArgs, parameterModifiers, null, null
                   ));
        }

        private void InvokeOnBackend(string method, params object[] callArgs)
        {
            InvokeOnBackend(method, callArgs, null);
        }

        private void InvokeOnBackend(string method, object[] callArgs, ParameterModifier[] parameterModifiers)
        {
            InvokeOnDispIface(_backendHost, method, callArgs, parameterModifiers);
        }

        /// <summary>
        /// extArgs go first and the placeholder last, and only that last slot is marked by-ref.
        /// Example: GetProp&lt;bool&gt;("IsDaldarioVeriSign", path) builds [path, false], marks
        /// index 1, and returns (bool)args[1] after the backend writes it. A null extArgs is
        /// treated as no extra arguments.
        /// </summary>
        private PropType GetProp<PropType>(string method, object dummyResult, object[] extArgs)
        {
            extArgs = (extArgs ?? new object[0]);
            var args = new object[extArgs.Length + 1];
            args[extArgs.Length] = dummyResult;
            extArgs.CopyTo(args, 0);

            var modifiers = new ParameterModifier(args.Length);
            modifiers[extArgs.Length] = true;

            InvokeOnBackend(method, args, new[] { modifiers });
            return (PropType)args[extArgs.Length];
        }

        /// <summary>
        /// Uses new PropType() as the placeholder, so a value type starts at its default, for
        /// example false for bool.
        /// </summary>
        private PropType GetProp<PropType>(string method, params object[] extArgs) where PropType: new()
        {
            return GetProp<PropType>(method, new PropType(), extArgs);
        }

        private string GetStringProp(string method, params object[] extArgs)
        {
            return GetProp<string>(method, string.Empty, extArgs);
        }

        /// <summary>
        /// Fetches the raw interop settings through the by-ref placeholder, then maps them to the
        /// UI type.
        /// </summary>
        private TSettings GetSettings<TSettings, TRawSettings>(string method) where TSettings : new() where TRawSettings : new()
        {
            var rawSettings = GetProp<TRawSettings>(method);
            return _mapper.Map<TRawSettings, TSettings>(rawSettings);
        }

        /// <summary>
        /// Maps the UI settings to the raw interop type and passes the result as the single
        /// argument.
        /// </summary>
        private void UpdateSettings<TSettings, TRawSettings>(string method, TSettings settings) where TRawSettings: new()
        {
            var args = new object[1];
            args[0] = _mapper.Map<TSettings, TRawSettings>(settings);
            InvokeOnBackend(method, args);
        }

        private void Run(Action action) => _actionQueue.Run(action);
        private TResult Run<TResult>(Func<TResult> func) => _actionQueue.Run(func);
    }
}
