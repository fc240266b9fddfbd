/*
 * Picks and shows the first startup scenario the product needs, or else the dashboard, and lets
 * other threads wait while a blocking scenario is open. An ordered list of launchers is walked by
 * both UpdateNeedCheckStartup and ShowStartupWindowImp, and the earliest match wins.
 * NeedCheckStartup is the shared state. Setting it to true resets a manual-reset event and,
 * outside autotests, enters silent mode. Setting it to false sets the event and exits silent mode.
 * WaitForCompleteStartupActions blocks on that event until a later ShowStartupWindow call finds no
 * blocking scenario.
 */
namespace NorveVia.Kis.UI.StartActions
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using NorveVia.Kis.UI.Activation.MasterLicenseDowngradedToFree.Services;
    using NorveVia.Kis.UI.Agreements.Tfu.Chat.Services;
    using NorveVia.Kis.UI.Agreements.Tfu.Window.Services;
    using NorveVia.Kis.UI.Services.HybridActivation;
    using NorveVia.Kis.UI.Services.OnBoarding;
    using NorveVia.Kis.UI.Services.Purchase;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.UI.Shell.MainWindow.ViewModel;
    using NorveVia.Platform.UI.Shell.Services.OnBoarding;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
    using NorveVia.UI.Core.Threading;
    using NorveVia.UI.Framework.Eka.Utility;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Threading;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services;

    public sealed class ShowProductWindowStartupAction : IStartupAction
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("StartupActions");
        /// <summary>
        /// Silent-mode changes and the matching event changes are queued to the dispatcher executor
        /// in the order the flag changed, so they run there and not on the thread that set the
        /// flag.
        /// </summary>
        private readonly ActionQueue _needCheckStartupQueue = new ActionQueue(Executers.DispatcherExecutor);
        /// <summary>
        /// Created unsignalled; WaitForCompleteStartupActions blocks on it only while
        /// NeedCheckStartup is true, and setting it releases all waiters at once.
        /// </summary>
        private readonly ManualResetEvent _waitEvent;
        private readonly object _needCheckStartupLock = new object();
        private readonly ISilentModeMonitor _silentModeMonitor;
        private readonly ShellNavigationController _navigationController;
        private readonly NavigationLockerService _navigationLockerService;
        private readonly IAutotestEnvironment _autotestEnvironment;

        private bool _needCheckStartup;
        private readonly List<IStartupScenarioLauncher> _startupLaunchers;

        public ShowProductWindowStartupAction(
            ShellNavigationController navigationController,
            FirstStartScenarioLauncher firstStartScenarioLauncher,
            UninstallSurveyScenarioLauncher uninstallationSurveyScenarioLauncher,
            HybridActivationStartupScenarioLauncher hybridActivationStartupScenarioLauncher,
            MasterLicenseDowngradedToFreeLauncher masterLicenseDowngradedToFreePageLauncher,
            TfuChatStartupScenarioLauncher tfuChatStartupScenarioLauncher,
            IOnboardingScenarioViewLauncher onboardingScenarioViewLancher,
            TfuWizardStartupScenarioLauncher tfuWizardStartupScenarioLauncher,
            NavigationLockerService navigationLockerService,
            ISilentModeMonitor silentModeMonitor,
            IAutotestEnvironment autotestEnvironment)
        {
            Guard.ArgumentIsNotNull(navigationController);
            Guard.ArgumentIsNotNull(uninstallationSurveyScenarioLauncher);
            Guard.ArgumentIsNotNull(hybridActivationStartupScenarioLauncher);
            Guard.ArgumentIsNotNull(masterLicenseDowngradedToFreePageLauncher);
            Guard.ArgumentIsNotNull(tfuChatStartupScenarioLauncher);
            Guard.ArgumentIsNotNull(onboardingScenarioViewLancher);
            Guard.ArgumentIsNotNull(tfuWizardStartupScenarioLauncher);
            Guard.ArgumentIsNotNull(navigationLockerService);
            Guard.ArgumentIsNotNull(silentModeMonitor);
            Guard.ArgumentIsNotNull(autotestEnvironment);

            this._navigationController = navigationController;
            this._navigationLockerService = navigationLockerService;
            this._silentModeMonitor = silentModeMonitor;
            this._autotestEnvironment = autotestEnvironment;

            // Position decides priority: the uninstall survey is tried first and the first-start
            // launcher last. When several launchers need to start, only the earliest one is
            // reported or started.
            this._startupLaunchers = new List<IStartupScenarioLauncher>()
            {
                // Order is important
                uninstallationSurveyScenarioLauncher,
                hybridActivationStartupScenarioLauncher,
                masterLicenseDowngradedToFreePageLauncher,
                tfuChatStartupScenarioLauncher,
                onboardingScenarioViewLancher,
                tfuWizardStartupScenarioLauncher,
                firstStartScenarioLauncher,
            };

            this._waitEvent = new ManualResetEvent(false);
            // This is called after the event exists, since the setter may reset or set it. With no
            // launcher to start, the value stays false, the setter returns early and the event
            // stays unsignalled; waiters check the flag first, so they do not block.
            this.UpdateNeedCheckStartup();
        }

        public bool NeedCheckStartup
        {
            // The value is read without the lock; only writes are serialized.
            get => this._needCheckStartup;
            private set
            {
                lock (this._needCheckStartupLock)
                {
                    // Writing the same value again does nothing, so silent mode is entered or
                    // exited once per actual change.
                    if (this._needCheckStartup == value)
                    {
                        return;
                    }

                    Trace.TraceInformation($"NeedCheckStartup={value}");
                    this._needCheckStartup = value;

                    // In an autotest environment the flag still changes and the wait event follows it,
                    // but silent mode is never touched.
                    if (this._autotestEnvironment.IsAutotestEnvironmentActive)
                    {
                        if (value)
                        {
                            this._waitEvent.Reset();
                        }
                        else
                        {
                            this._waitEvent.Set();
                        }

                        return;
                    }

                    // value is captured for each change, so the queued actions replay the
                    // sequence; for example, true and then false enqueues enter and then exit,
                    // leaving silent mode off and the event set.
                    this._needCheckStartupQueue.Enqueue(() =>
                    {
                        if (value)
                        {
                            this._silentModeMonitor.EnterSilentMode();

                            this._waitEvent.Reset();
                        }
                        else
                        {
                            this._silentModeMonitor.ExitSilentMode();

                            this._waitEvent.Set();
                        }
                    });
                }
            }
        }

        public void UpdateNeedCheckStartup()
        {
            // FirstOrDefault stops at the first launcher whose NeedToStart is true, so later
            // launchers are not queried once one is found.
            var startupLauncher = this._startupLaunchers.FirstOrDefault(sl => sl.NeedToStart);
            if (startupLauncher != null)
            {
                Trace.TraceInformation($"Set {nameof(this.NeedCheckStartup)} to true because there is startup scenario to start: {startupLauncher.GetType().Name}");
                this.NeedCheckStartup = true;
            }
            else
            {
                Trace.TraceInformation($"Set {nameof(this.NeedCheckStartup)} to false because there is no startup scenario to start");
                this.NeedCheckStartup = false;
            }
        }

        public void WaitForCompleteStartupActions()
        {
            if (!this.NeedCheckStartup)
            {
                return;
            }

            Trace.TraceInformation("Wait for all startup windows will be processed");
            // Outside autotests the event is set by the queued dispatcher action, so this returns
            // only after that action has run.
            this._waitEvent.WaitOne();
        }

        public Task ShowStartupWindowOrDashboard()
        {
            Trace.TraceInformation("Show startup window or dashboard");

            // ShowStartupWindow also updates NeedCheckStartup, so calling this method can release
            // waiters or make them block.
            if (this.ShowStartupWindow(out var task))
            {
                return task;
            }

            Trace.TraceInformation("Show dashboard");
            return this._navigationController.ShowDashboard();
        }

        public Task HandleProductIsLoaded()
        {
            // The filter only decides whether to show anything now; ShowStartupWindowOrDashboard
            // then walks the whole ordered list, so the launcher actually started can be an
            // earlier one with a different start time.
            var onProductLoadedStartupLauncher = this._startupLaunchers.FirstOrDefault(sl => sl.StartTime == StartupScenarioStartTime.AfterProductIsLoaded && sl.NeedToStart);
            if (onProductLoadedStartupLauncher != null)
            {
                Trace.TraceInformation($"Show MainWindow after product is loaded, due to startup scenario: {onProductLoadedStartupLauncher}");
                return this.ShowStartupWindowOrDashboard();
            }
            else
            {
                Trace.TraceInformation("Don't show MainWindow after product is loaded");
            }

            return CompletedTask.Instance;
        }

        public bool ShowStartupWindow()
        {
            return this.ShowStartupWindow(out _);
        }

        public bool ShowStartupWindow(out Task navigationTask)
        {
            var mode = this.ShowStartupWindowImp(out navigationTask);
            Trace.TraceInformation($"StartupWindowMode: {mode}");
            // A blocking scenario keeps the flag true and the event reset, while a non-blocking
            // scenario or none sets the flag false and releases waiters. For example, if a
            // non-blocking launcher returns a task, the mode is NoBlockNavigation, the flag
            // becomes false and the method returns true.
            this.NeedCheckStartup = mode == StartupWindowMode.BlockNavigation;
            return mode != StartupWindowMode.NoStartupWindow;
        }

        private StartupWindowMode ShowStartupWindowImp(out Task navigationTask)
        {
            // Blocks the calling thread while navigation is disabled, before any launcher is asked
            // to start.
            this._navigationLockerService.IfNavigationDisabledWaitUntilBecomeAvailable();

            Trace.TraceInformation("Show startup window");

            foreach (var startupScenarioLauncher in this._startupLaunchers)
            {
                // A null task is treated as not started and the next launcher is tried; the first
                // non-null task ends the loop, and that launcher's IsBlockingScenario picks the
                // mode.
                navigationTask = startupScenarioLauncher.Start();
                if (navigationTask != null)
                {
                    return startupScenarioLauncher.IsBlockingScenario ? StartupWindowMode.BlockNavigation : StartupWindowMode.NoBlockNavigation;
                }
            }

            Trace.TraceInformation("No need to show startup view");

            // When no launcher started, the out task is an already completed task rather than
            // null.
            navigationTask = CompletedTask.Instance;
            return StartupWindowMode.NoStartupWindow;
        }
    }
}
