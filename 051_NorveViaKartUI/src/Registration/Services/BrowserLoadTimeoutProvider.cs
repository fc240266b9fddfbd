/*
 * Picks a browser load timeout from the current total CPU usage. Usage below 50 selects the Long1
 * time, while 50 or more, or a NaN reading, selects Long2. Both values come from ITimesProvider
 * and are truncated to whole milliseconds. The performance counter is disposed together with this
 * object when it implements IDisposable.
 */
using System;
using NorveVia.Kart.UI.Services;
using NorveVia.Kart.UI.Tracing;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Registration.Services
{
    public sealed class BrowserLoadTimeoutProvider : BaseLogic, IBrowserLoadTimeoutProvider
    {
        private readonly IPerformanceCounter _performanceCounter;
        private readonly ITimesProvider _timesProvider;

        /// <summary>
        /// Always true; the property has no setter.
        /// </summary>
        public bool IsEnabled { get; } = true;

        public BrowserLoadTimeoutProvider(IPerformanceCounter performanceCounter, ITimesProvider timesProvider)
            : base(TraceComponents.Registration)
        {
            _performanceCounter = performanceCounter.EnsureArgumentIsNotNull();
            _timesProvider = timesProvider.EnsureArgumentIsNotNull();
        }

        public int GetTimeoutInMilliseconds()
        {
            var cpuUsage = _performanceCounter.GetTotalCpuUsage();

            if (double.IsNaN(cpuUsage))
            {
                Tracer.TraceWarning("CPU load is not available. Using long timeout.");
                return (int)_timesProvider.GetTimeSpan(TimeId.Long2).TotalMilliseconds;
            }

            // Example: a reading of 49.9 picks Long1, while 50.0 picks Long2.
            var timeout = cpuUsage < 50
                ? _timesProvider.GetTimeSpan(TimeId.Long1).TotalMilliseconds
                : _timesProvider.GetTimeSpan(TimeId.Long2).TotalMilliseconds;

            Tracer.TraceInformation($"Browser load timeout: {timeout} ms");

            return (int)timeout;
        }

        protected override void Dispose(bool disposing)
        {
            // Base cleanup runs first, then the owned performance counter is disposed if it
            // supports it.
            base.Dispose(disposing);
            (_performanceCounter as IDisposable)?.Dispose();
        }
    }
}
