/*
 * Gathers the values the shell needs at startup and derives flags from the start string. The
 * constructor first copies its arguments. It then tests the start string for three
 * case-insensitive switches and lets the first-run switch reset the start mode to Default. Only
 * after that does it read the Migration flag, so a first run never reports migration mode. The
 * longer constructor chains to the shorter one and then sets the two values that the shorter one
 * leaves at their defaults.
 */
using System;
using System.Text.RegularExpressions;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Eka.Log;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI
{
    public class ShellStartupParameters
    {
        /// <summary>
        /// The chained constructor runs first, so every derived flag is already set before
        /// KesEfdPath and IsStandaloneUIWithoutService are assigned. Through the shorter
        /// constructor these two stay null and false.
        /// </summary>
        public ShellStartupParameters(
            string skinPath, string culture, string startString,
            bool isProductSpecificResourcesLookupEnabled,
            ProductType productType,
            string kesEfdPath,
            bool isStandaloneUiWithoutSevice,
            GuiStartMode guiStartMode,
            IUnityContainer container,
            Action<IUnityContainer> registerNativeServicesAction,
            Type[] modules,
            IEkaTracer tracer,
            Func<IDisposable> throttle,
            Action failureHandler)
            : this(
                  skinPath, culture, startString,
                  isProductSpecificResourcesLookupEnabled, productType, guiStartMode,
                  container, registerNativeServicesAction, modules, tracer, throttle, failureHandler)
        {
            KesEfdPath = kesEfdPath;
            IsStandaloneUIWithoutService = isStandaloneUiWithoutSevice;
        }

        public ShellStartupParameters(
            string skinPath, string culture, string startString,
            bool isProductSpecificResourcesLookupEnabled,
            ProductType productType,
            GuiStartMode guiStartMode,
            IUnityContainer container,
            Action<IUnityContainer> registerNativeServicesAction,
            Type[] modules,
            IEkaTracer tracer,
            Func<IDisposable> throttle,
            Action failureHandler)
        {
            SkinPath = skinPath;
            Culture = culture;
            // StartString must be assigned before any HasCmdSwitch call, because that method reads
            // the property rather than a parameter.
            StartString = startString;
            IsProductSpecificResourcesLookupEnabled = isProductSpecificResourcesLookupEnabled;
            ProductType = productType;
            GuiStartMode = guiStartMode;
            IsStartAfterMigration = HasCmdSwitch(StartAfterMigrationString, ignoreCase: true);
            RegisterNativeServicesAction = registerNativeServicesAction;
            Modules = modules;
            // Tracer must be assigned before RewriteDefaultSettingsIfFirstRun runs, because that
            // method traces through it.
            Tracer = tracer;
            ThrottledTaskFactory = new ThrottledTaskFactory(throttle);
            FailureHandler = failureHandler;
            UnityContainer = container;

            IsFirstRun = HasCmdSwitch(HideUntilNavigateString, ignoreCase: true);
            IsUninstallationSurvey = HasCmdSwitch(UninstallSurveyNavigateString, ignoreCase: true);
            // This must run before IsMigrationMode is read. On a first run GuiStartMode becomes
            // Default, so IsMigrationMode is false even when Migration was passed. For example,
            // Migration|StressTest with "hideuntilnavigate" in the start string ends as Default,
            // and IsMigrationMode is false.
            RewriteDefaultSettingsIfFirstRun(IsFirstRun);
            IsMigrationMode = GuiStartMode.HasFlag(GuiStartMode.Migration);
        }

        public string SkinPath { get; }
        public string Culture { get; }
        public string StartString { get; }
        public bool IsProductSpecificResourcesLookupEnabled { get; }
        public ProductType ProductType { get; }
        /// <summary>
        /// The private setter means this changes after construction only through
        /// RewriteDefaultSettingsIfFirstRun.
        /// </summary>
        public GuiStartMode GuiStartMode { get; private set; }
        public Action<IUnityContainer> RegisterNativeServicesAction { get; }
        public Type[] Modules { get; }
        public IEkaTracer Tracer { get; }
        public ThrottledTaskFactory ThrottledTaskFactory { get; }
        public Action FailureHandler { get; }
        public bool IsFirstRun { get; }
        public bool IsUninstallationSurvey { get; }
        public IUnityContainer UnityContainer { get; }
        public bool IsMigrationMode { get; }
        public bool IsStartAfterMigration { get; }
        /// <summary>
        /// This is the only property with a public setter. The constructors never set it, so it
        /// starts false.
        /// </summary>
        public bool IsAutotestMode { get; set; }
        public string KesEfdPath { get; }
        public bool IsStandaloneUIWithoutService { get; }

        void RewriteDefaultSettingsIfFirstRun(bool isFirstRun)
        {
            if (!isFirstRun)
                return;

            Tracer.Trace(EkaTraceLevel.Important,
                $"First run. Rewrite default parameters: GuiStartMode {GuiStartMode} -> {GuiStartMode.Default}");
            GuiStartMode = GuiStartMode.Default;
        }

        private static readonly string HideUntilNavigateString = "hideuntilnavigate";
        private static readonly string UninstallSurveyNavigateString = "-uninstallsurveynavigate";
        private static readonly string StartAfterMigrationString = "-startAfterMigration";

        /// <summary>
        /// Matches the switch as a whole token: it must follow whitespace or the start of the
        /// string, and be followed by whitespace or the end of the string. With ignoreCase, "x.exe
        /// -STARTAFTERMIGRATION" matches StartAfterMigrationString, while "-startAfterMigrationNow"
        /// does not. A null, empty or whitespace-only start string gives false without building a
        /// regex.
        /// </summary>
        private bool HasCmdSwitch(string sw, bool ignoreCase = false)
        {
            if (string.IsNullOrWhiteSpace(StartString))
                return false;

            var regExp = new Regex(@"(?:\s|^)" + sw
                                                   + @"(?:\s|$)",
                ignoreCase
                    ? RegexOptions.IgnoreCase
                    : RegexOptions.None);
            return regExp.IsMatch(StartString);
        }
    }
}
