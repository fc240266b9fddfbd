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
    }
}
