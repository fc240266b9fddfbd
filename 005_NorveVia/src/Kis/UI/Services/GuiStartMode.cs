using System;

namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// Flags enum: values combine bitwise, and Default (0) means no special mode.
    /// </summary>
    [Flags]
    public enum GuiStartMode
    {
        Default = 0,
        MultiJit = 1,
        AssemblyWarmup = 2,
        StressTest = 4,
        Migration = 8,
        // The two flags the entry points test on a failed start (an experimental start; a start
        // that is already a restart); the next free bits, since the native side's values are not here.
        Experimental = 16,
        Restarted = 32,
        // The start without UI, on which PerformanceFacade skips the preload; the next free bit.
        DisableUi = 64,
    }
}
