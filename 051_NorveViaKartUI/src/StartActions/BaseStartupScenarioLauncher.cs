/*
 * Base for startup scenario launchers. By default it is blocking and starts after the main window
 * is shown. Start runs the derived StartScenarioImpl only when NeedToStart is true; otherwise it
 * returns null, which callers use to mean "not started".
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using NorveVia.Kart.UI.Services.Agreement;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using static System.Diagnostics.Trace;

namespace NorveVia.Kart.UI.StartActions;

/// <summary> Предоставляет базовый функционал для запуска сценариев стартапа. </summary>
public abstract class BaseStartupScenarioLauncher : IStartupScenarioLauncher
{
    protected BaseStartupScenarioLauncher()
    {
        // Defaults shown here; derived classes change them by overriding the virtual getters.
        IsBlockingScenario = true;
        StartTime = StartupScenarioStartTime.AfterMainWindowIsShown;
        _trace.TraceInformation($".ctor {GetType().Name}");
    }

    /// <summary>
    /// Static, so one "StartupActions" tracer is shared by all derived launchers; it is initialized
    /// before any constructor runs.
    /// </summary>
    protected static readonly ComponentTracer _trace = ComponentTracer.Get("StartupActions");

    /// <inheritdoc />
    public virtual bool IsBlockingScenario { get; }

    /// <inheritdoc />
    public virtual StartupScenarioStartTime StartTime { get; }

    /// <inheritdoc />
    public abstract bool NeedToStart { get; }

    /// <inheritdoc />
    /// <exception cref="System.Exception" />
    public Task Start() => NeedToStart ? StartScenarioImpl() : null;

    /// <summary>
    /// Запускает сценарий стартапа. <see cref="Start" />
    /// </summary>
    protected abstract Task StartScenarioImpl();
}
