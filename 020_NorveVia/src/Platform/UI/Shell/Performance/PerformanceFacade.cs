/*
 * Starts interface preloading for the main window, unless the startup parameters disable the UI.
 * The start mode is traced first, through the early tracer, and then a PreloadOptimization is
 * obtained from the factory and started with the caller's cancellation token.
 */
using System;
using System.Threading;
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Shell.Performance;

/// <summary>
/// Фасад работы с производительностью интерфейса главного окна.
/// </summary>
public sealed class PerformanceFacade
{
    private readonly IEarlyTracer _tracer;
    private readonly Func<PreloadOptimization> _preloadOptimization;
    private readonly ShellStartupParameters _startupParameters;

    public PerformanceFacade(ShellStartupParameters startupParameters,
        IEarlyTracer tracer,
        Func<PreloadOptimization> preloadOptimization)
    {
        _tracer = tracer.EnsureArgumentIsNotNull(nameof(tracer));
        _preloadOptimization = preloadOptimization;
        _startupParameters = startupParameters.EnsureArgumentIsNotNull(nameof(startupParameters));
    }

    public void RunOptimization(CancellationToken cancellationToken)
    {
        var mode = _startupParameters.GuiStartMode;
        // The start mode is logged before the check, so it is recorded even when preloading is
        // skipped.
        _tracer.TraceInfo($"Start preload. GuiStartMode {mode}");

        if (mode == GuiStartMode.DisableUi)
            return;

        // The factory is invoked only here, so no PreloadOptimization is created when the UI is
        // disabled.
        _preloadOptimization().Start(cancellationToken);
    }
}
