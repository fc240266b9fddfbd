/*
 * Reads the platform's standalone mode once, at construction, checks its range and exposes it as a
 * StandaloneMode flags value, logging the mode and whether the Mdr flag is set.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Services.StandaloneMode;

public sealed class StandaloneModeProvider
{
    public StandaloneModeProvider(IStandaloneModeProvider standaloneModeProvider)
    {
        Guard.ArgumentIsNotNull(standaloneModeProvider, nameof(standaloneModeProvider));
        StandaloneMode = ToStandaloneMode((uint)standaloneModeProvider.GetMode());
        Tracer.TraceInformation($"Standalone mode: [{StandaloneMode}]");
        Tracer.TraceInformation(
            $"Has mdr: [{StandaloneMode.HasFlag(StandaloneMode.Mdr)}]");
    }

    public StandaloneMode StandaloneMode { get; }
    /// <summary>
    /// Any nonzero flag combination counts as standalone, and zero means not standalone.
    /// </summary>
    public bool IsStandalone => StandaloneMode != 0;

    /// <summary>
    /// Accepts only values up to 0x7F, the seven low bits, and casts them directly, so 0x05 becomes
    /// enum value 5. A value of 0x80 or higher throws UnexpectedValueException, which propagates
    /// out of the constructor.
    /// </summary>
    private static StandaloneMode ToStandaloneMode(uint mode)
    {
        return mode switch
        {
            <= 0x000007Fu => (StandaloneMode)mode,
            _ => throw new UnexpectedValueException(mode, "Unexpected value of StandaloneMode", nameof(mode))
        };
    }
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Services");
}
