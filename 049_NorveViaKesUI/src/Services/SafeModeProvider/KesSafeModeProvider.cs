/*
 * Detects Windows safe mode once, at construction, from the clean-boot system metric and logs the
 * raw metric alongside the result.
 */
using NorveVia.Kis.UI.Services.SafeModeProvider;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.User32;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Enums;

namespace NorveVia.Kes.UI.Services.SafeModeProvider;

/// <summary>
/// Implementation of <seealso cref="ISafeModeProvider"/> interface for KES.
/// </summary>
public sealed class KesSafeModeProvider : ISafeModeProvider
{
    public KesSafeModeProvider()
    {
        // SM_CLEANBOOT is 0 for a normal boot, 1 for fail-safe boot and 2 for fail-safe boot with
        // networking, so both safe-mode variants count as enabled.
        var result = User32Dll.GetSystemMetrics(SystemMetric.SmCleanbootMode);
        IsSafeModeEnabled = result > 0;

        Trace.TraceInformation($"BootMode: {result}, IsSafeModeEnabled: {IsSafeModeEnabled}");
    }

    /// <inheritdoc/>
    public bool IsSafeModeEnabled { get; }

    private static readonly ComponentTracer Trace = ComponentTracer.Get("Services");
}
