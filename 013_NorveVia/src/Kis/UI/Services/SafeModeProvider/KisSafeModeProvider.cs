/*
 * Reads the safe-mode flag from the protection state once, at construction, and traces it.
 * IsSafeModeEnabled keeps that value even if the protection state changes later.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Framework.Guards;

using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.SafeModeProvider
{
    public sealed class KisSafeModeProvider : ISafeModeProvider
    {
        public KisSafeModeProvider(IProtectionState protectionState)
        {
            Guard.ArgumentIsNotNull(protectionState, nameof(protectionState));

            IsSafeModeEnabled = protectionState.IsSafeMode();
            Trace.TraceInformation($"IsSafeModeEnabled: {IsSafeModeEnabled}");
        }

        public bool IsSafeModeEnabled { get; }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Services");
    }
}
