/*
 * Picks how long to wait for the registration form to load, based on current total CPU usage.
 * Below 50 percent it uses the normal configured timeout; at higher load, or when no reading is
 * available, it uses the long one.
 */
using System;

using NorveVia.Kart.UI.Services;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

using static NorveVia.Kart.UI.Tracing.TraceComponents;


namespace NorveVia.Kart.UI.Registration.Services;

public sealed class BrowserLoadTimeoutProvider : BaseLogic, IBrowserLoadTimeoutProvider
{
    public bool IsEnabled { get; } = true;

    public BrowserLoadTimeoutProvider(IPerformanceCounter performanceCounter, ITimesProvider timesProvider)
        : base(NorveVia.Kart.UI.Tracing.TraceComponents.Registration)
    {
        _performanceCounter = performanceCounter.EnsureArgumentIsNotNull();
        _timesProvider = timesProvider.EnsureArgumentIsNotNull();
    }

    public int GetTimeoutInMilliseconds()
    {
        var cpuLoad = _performanceCounter.GetTotalCpuUsage();
        if (double.IsNaN(cpuLoad))
        {
            Tracer.TraceWarning("CPU load is not available. Using long timeout.");
            return (int)_timesProvider.GetTimeSpan(TimeId.KartRegistrationFormLoadTimeoutLong).TotalMilliseconds;
        }

        // Exactly 50 counts as high load, so 35 gives the normal timeout while 50 or 80 gives the
        // long one.
        var delayValue = cpuLoad < 50 ? _timesProvider.GetTimeSpan(TimeId.KartRegistrationFormLoadTimeout).TotalMilliseconds : _timesProvider.GetTimeSpan(TimeId.KartRegistrationFormLoadTimeoutLong).TotalMilliseconds;
        Tracer.TraceInformation($"Browser load timeout: {delayValue} ms");

        // The cast drops any fractional milliseconds of the configured span.
        return (int)delayValue;
    }

    /// <summary>
    /// The performance counter is disposed only if its implementation is IDisposable; the times
    /// provider is left to its owner.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        (_performanceCounter as IDisposable)?.Dispose();
    }

    private readonly IPerformanceCounter _performanceCounter;
    private readonly ITimesProvider _timesProvider;
}
