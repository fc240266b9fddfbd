/*
 * Runs the browser library warmup on a background thread at most once per instance and hands the
 * same task to every caller. The lock guards the lazily created task, so concurrent callers share
 * one warmup rather than starting several.
 */
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl;
using NorveVia.UI.Core.Visuals.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Browser
{
    /// <inheritdoc />
    public sealed class BrowserInitializer : IBrowserInitializer
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("WebBrowser");
        
        private readonly object _sync = new object();
        private readonly IMemoryPrefetcher _memoryPrefetcher;

        private Task? _warmupTask;

        public BrowserInitializer(IMemoryPrefetcher memoryPrefetcher)
        {
            _memoryPrefetcher = Guard.EnsureArgumentIsNotNull(memoryPrefetcher, nameof(memoryPrefetcher));
        }
        
        /// <inheritdoc />
        public Task StartWarmup()
        {
            lock (_sync)
            {
                // Once created, the task is kept even after it completes, so later calls return
                // that finished task and never warm up again.
                if (_warmupTask == null)
                {
                    // Task.Run keeps the possibly slow prefetch off the caller's thread; the lock
                    // only covers creating the task, not the warmup itself.
                    _warmupTask = Task.Run(() =>
                    {
                        Tracer.TraceInformation("Start warmup modules for browser");
                        _memoryPrefetcher.WarmupLibraries(WarmupLibrariesTarget.Browser);
                        Tracer.TraceInformation("Finish warmup modules for browser");
                    });
                }
                else
                {
                    Tracer.TraceInformation("There is active warmup task, don't start new");
                }
                  
                return _warmupTask;
            }
        }
    }
}
