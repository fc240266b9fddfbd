/*
 * Decides what the main window shows at startup by asking a fixed, ordered list of scenario
 * launchers (required agreement, what's new, agreements acceptance). The first launcher that
 * actually starts wins and no later launcher is tried. NeedCheckStartup records whether a blocking
 * scenario is pending: it is set from NeedToStart at construction and on reset, and from the
 * blocking mode after each ShowStartupWindow. HandleProductIsLoaded shows a scenario or the
 * dashboard only when a launcher scheduled for after product load needs to start.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using NorveVia.Kart.UI.ProductSettings.Service;
using NorveVia.Kart.UI.Services.Agreement.StartupActions;
using NorveVia.Kart.UI.Services.SilentUpdate.StartupActions;
using NorveVia.Kis.UI.Common.ComponentsConnector;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.MainWindow.ViewModel;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using static System.Diagnostics.Trace;

namespace NorveVia.Kart.UI.StartActions;

/// <summary>
/// Стартап логика для отображения главного окна.
/// В процессе показа может запуститься какой-то сценарий стартапа, например запрос EULA.
/// </summary>
public sealed class ShowProductWindowStartupAction :
    BaseLogic,
    IStartupAction, IShowProductWindowStartupChecker
{
    /// <summary>
    /// Serializes writes to _needCheckStartup so the compare-and-set and its trace happen as one
    /// step.
    /// </summary>
    private readonly object _needCheckStartupLock = new();

    private bool _needCheckStartup;
    /// <summary>
    /// Order is priority: earlier launchers are tried first and stop the search when they start.
    /// </summary>
    private readonly List<IStartupScenarioLauncher> _startupLaunchers;
    private readonly ShellNavigationController _navigationController;
    private readonly NavigationLockerService _navigationLockerService;

    public ShowProductWindowStartupAction(
        ShellNavigationController navigationController,
        RequiredAgreementAcceptanceStartupScenarioLauncher requiredAgreementAcceptanceStartupScenarioLauncher,
        WhatsNewWindowStartupScenarioLauncher whatsNewWindowStartupScenarioLauncher,
        AgreementsAcceptanceStartupScenarioLauncher agreementsAcceptanceScenarioLauncher,
        NavigationLockerService navigationLockerService) :
            base("StartupActions")
    {
        Guard.ArgumentIsNotNull(navigationController);
        Guard.ArgumentIsNotNull(agreementsAcceptanceScenarioLauncher);
        Guard.ArgumentIsNotNull(whatsNewWindowStartupScenarioLauncher);
        Guard.ArgumentIsNotNull(navigationLockerService);

        _navigationController = navigationController;
        _navigationLockerService = navigationLockerService;

        _startupLaunchers =
        [
            requiredAgreementAcceptanceStartupScenarioLauncher,
            whatsNewWindowStartupScenarioLauncher,
            agreementsAcceptanceScenarioLauncher
        ];

        // Initial value reflects whether any launcher currently needs to start, regardless of its
        // StartTime or blocking mode.
        NeedCheckStartup = IsStartupScenarioExists();
    }

    /// <summary> Надо ли делать проверки в процессе запуска, например, проверять экран EULA. </summary>
    public bool NeedCheckStartup
    {
        get => _needCheckStartup;
        private set
        {
            lock (_needCheckStartupLock)
            {
                // Repeated assignments of the same value are ignored, so only real changes are
                // traced.
                if (_needCheckStartup == value)
                {
                    return;
                }

                // Written to System.Diagnostics.Trace, not to the component Tracer used elsewhere
                // here.
                System.Diagnostics.Trace.TraceInformation($"{nameof(NeedCheckStartup)}={value}");
                _needCheckStartup = value;
            }
        }
    }

    /// <summary> Обработчик события загруженности продукта. </summary>
    public Task HandleProductIsLoaded()
    {
        // Only launchers that start once the product is loaded cause the main window to be shown
        // here. If none matches, nothing is shown and a completed task is returned.
        var startupScenarioLauncher =
            _startupLaunchers.FirstOrDefault(sl =>
                sl.StartTime == StartupScenarioStartTime.AfterProductIsLoaded && sl.NeedToStart);

        // FirstOrDefault only picks the launcher for tracing; ShowStartupWindowOrDashboard then
        // walks the full list again, so a higher-priority launcher with another StartTime can
        // still be the one started.
        if (startupScenarioLauncher != null)
        {
            Tracer.TraceInformation(
                $"Show MainWindow after product is loaded, due to startup scenario: {startupScenarioLauncher}");
            return ShowStartupWindowOrDashboard();
        }
        else
        {
            Tracer.TraceInformation("Don't show MainWindow after product is loaded");
            return CompletedTask.Instance;
        }
    }

    public bool ShowStartupWindow() => ShowStartupWindow(out _);

    public bool ShowStartupWindow(out Task navigationTask)
    {
        StartupWindowMode startupWindowMode = ShowStartupWindowImp(out navigationTask);
        Tracer.TraceInformation($"StartupWindowMode: {startupWindowMode}");
        // True only when a blocking scenario started; a non-blocking scenario or no scenario
        // clears the flag.
        NeedCheckStartup = startupWindowMode is StartupWindowMode.BlockNavigation;
        return startupWindowMode is StartupWindowMode.BlockNavigation;
    }

    /// <summary>
    /// Recomputes the flag from NeedToStart, as at construction.
    /// </summary>
    void IShowProductWindowStartupChecker.ResetStartupScenariosStates() => NeedCheckStartup = IsStartupScenarioExists();

    bool IShowProductWindowStartupChecker.HasStartupScenario => NeedCheckStartup;

    private StartupWindowMode ShowStartupWindowImp(out Task navigationTask)
    {
        // Waits first, so no launcher starts while navigation is locked.
        _navigationLockerService.IfNavigationDisabledWaitUntilBecomeAvailable();

        Tracer.TraceInformation("Show startup window");

        // Example: if the required agreement launcher's NeedToStart is false, its Start returns
        // null, and the what's new launcher is tried next. If that returns a task, the loop stops
        // and the mode follows its IsBlockingScenario.
        foreach (var startupScenarioLauncher in _startupLaunchers)
        {
            Task navigationAwaiter = startupScenarioLauncher.Start();
            if (navigationAwaiter != null)
            {
                navigationTask = navigationAwaiter;
                return startupScenarioLauncher.IsBlockingScenario
                    ? StartupWindowMode.BlockNavigation
                    : StartupWindowMode.NoBlockNavigation;
            }
        }

        Tracer.TraceInformation("No need to show startup view");
        // With no scenario started, callers get a completed task rather than null.
        navigationTask = CompletedTask.Instance;
        return StartupWindowMode.NoStartupWindow;
    }

    /// <summary>
    /// Only NeedToStart is checked here; StartTime and blocking mode are ignored.
    /// </summary>
    private bool IsStartupScenarioExists()
    {
        var startupScenarioLauncher = _startupLaunchers.FirstOrDefault(sl => sl.NeedToStart);
        if (startupScenarioLauncher == null)
        {
            Tracer.TraceInformation(
                $"Set {nameof(NeedCheckStartup)} to false because there is no startup scenario to start");
            return false;
        }

        Tracer.TraceInformation(
            $"Set {nameof(NeedCheckStartup)} to true because there is startup scenario to start: {startupScenarioLauncher.GetType().Name}");

        return true;
    }

    private Task ShowStartupWindowOrDashboard()
    {
        Tracer.TraceInformation("Show startup window or dashboard");

        // A non-blocking scenario also returns false here. Its task is dropped and the dashboard
        // is shown as well.
        if (ShowStartupWindow(out Task task))
        {
            return task;
        }

        Tracer.TraceInformation("Show dashboard");
        return _navigationController.ShowDashboard();
    }
}
