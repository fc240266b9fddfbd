using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI;
using NorveVia.UI.Core.Performance;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Performance;

namespace NorveVia.Platform.UI.Shell.Performance;

/// <summary>
/// Start-up warm-up of the product's modules: registers the modules whose memory is prefetched,
/// reads the first-priority modules into the file cache, then the second-priority ones, then
/// prepares the methods the product lists for pre-JIT, until the token is cancelled.
/// </summary>
public sealed class PreloadOptimization
{
    private readonly ShellStartupParameters _startupParameters;
    private readonly IEarlyTracer _tracer;
    private readonly BasePreloadedModulesProvider _modulesProvider;
    private readonly IPreJit _preJit;
    private readonly MemoryPrefetchRegistry _prefetchRegistry;

    public PreloadOptimization(ShellStartupParameters startupParameters,
        IEarlyTracer tracer,
        BasePreloadedModulesProvider modulesProvider,
        IPreJit preJit,
        MemoryPrefetchRegistry prefetchRegistry)
    {
        _startupParameters = startupParameters.EnsureArgumentIsNotNull(nameof(startupParameters));
        _tracer = tracer.EnsureArgumentIsNotNull(nameof(tracer));
        _modulesProvider = modulesProvider.EnsureArgumentIsNotNull(nameof(modulesProvider));
        _preJit = preJit.EnsureArgumentIsNotNull(nameof(preJit));
        _prefetchRegistry = prefetchRegistry.EnsureArgumentIsNotNull(nameof(prefetchRegistry));
    }

    public void Start(CancellationToken cancellationToken)
    {
        foreach (var module in _modulesProvider.GetPrefetchModules())
            _prefetchRegistry.RegisterModule(module);

        var taskFactory = _startupParameters.ThrottledTaskFactory;
        taskFactory.StartNew(() =>
        {
            ReadModules(_modulesProvider.GetModulesForPreloadInFirstPriority(), cancellationToken);
            ReadModules(_modulesProvider.GetModulesForPreloadInSecondPriority(), cancellationToken);
            PrepareMethods(taskFactory, cancellationToken);
        }, TaskCreationOptions.LongRunning, cancellationToken);
    }

    private void ReadModules(IEnumerable<string> modules, CancellationToken cancellationToken)
    {
        if (cancellationToken.IsCancellationRequested)
            return;

        try
        {
            var files = modules.ToList();
            FilesReader.ReadFiles(files, AppContext.BaseDirectory, out var missing, out _);
            if (missing.Any())
                _tracer.TraceError($"Modules not found for preload: {missing.Dump()}");
        }
        catch (Exception exception)
        {
            // Preloading only affects start-up speed: a failure is traced and the start goes on.
            _tracer.WriteException(exception);
        }
    }

    private void PrepareMethods(NorveVia.UI.Core.Threading.ThrottledTaskFactory taskFactory, CancellationToken cancellationToken)
    {
        var methods = _preJit.GetMethods(taskFactory);
        try
        {
            foreach (var method in methods.GetConsumingEnumerable(cancellationToken))
            {
                try
                {
                    RuntimeHelpers.PrepareMethod(method.MethodHandle);
                }
                catch (Exception exception)
                {
                    _tracer.TraceError($"PreJit of {method.DeclaringType}.{method.Name} failed: {exception.Message}");
                }
            }
        }
        catch (OperationCanceledException)
        {
            _tracer.TraceInfo("PreJit stopped");
        }
    }
}
