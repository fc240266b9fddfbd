/*
 * Detects once, at construction, whether Windows booted in safe mode, and exposes the result as a
 * fixed property.
 */
using NorveVia.Kis.UI.Services.SafeModeProvider;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.User32;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Enums;

namespace NorveVia.Kart.UI.Services
{
    /// <inheritdoc/>
    public sealed class SafeModeProvider : ISafeModeProvider
    {
        /// <inheritdoc/>
        public SafeModeProvider()
        {
            var bootMode = User32Dll.GetSystemMetrics(SystemMetric.CLEANBOOT);
            // GetSystemMetrics with CLEANBOOT returns 0 for a normal boot and a positive value for
            // either safe-mode variant, so any value above zero counts as safe mode.
            IsSafeModeEnabled = bootMode > 0;

            Trace.TraceInformation($"BootMode: {bootMode}, IsSafeModeEnabled: {IsSafeModeEnabled}");
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Services");

        /// <inheritdoc/>
        public bool IsSafeModeEnabled { get; }
    }
}
